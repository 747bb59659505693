using System.Diagnostics;

namespace EvteTo.Vim
{
   /// <summary>
   /// Shared trace source for the library, named "EvteTo.Vim" so it can be configured by that
   /// name.
   /// </summary>
   public  class VITrace
   {
      public static TraceSource Trace { get { return s_trace; } }
      static TraceSource s_trace = new TraceSource("EvteTo.Vim");
   }
}
