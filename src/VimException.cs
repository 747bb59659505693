using System;

namespace EvteTo.Vim
{
   /// <summary>
   /// A fault that the server returned, translated by FaultUtility.
   /// </summary>
   public class VimException : Exception
   {
      protected RuntimeFault _fault;

      public VimException(string message, RuntimeFault fault, Exception innerException)
         : base(message, innerException)
      {
         _fault = fault;
      }

      public RuntimeFault Fault { get { return _fault; } }
   }
}
