using System;
using System.Linq;
using System.Web.Services.Protocols;
using System.Xml;

namespace EvteTo.Vim
{
   public class FaultUtility
   {
      /// <summary>
      /// Turns a SOAP fault into a VimException holding the fault class that the detail element
      /// names less its "Fault" suffix, or a RuntimeFault where no such class is here.
      /// </summary>
      public static VimException HandleFault(SoapException soapFault, VimClient client)
      {
         var detail = soapFault.Detail == null ? null : soapFault.Detail.ChildNodes.OfType<XmlElement>().FirstOrDefault();
         var name = detail == null ? "" : detail.LocalName;
         if (name.EndsWith("Fault"))
         {
            name = name.Substring(0, name.Length - "Fault".Length);
         }
         var faultType = typeof(RuntimeFault).Assembly.GetType(typeof(RuntimeFault).Namespace + "." + name);
         if (faultType == null || !typeof(RuntimeFault).IsAssignableFrom(faultType))
         {
            faultType = typeof(RuntimeFault);
         }
         return new VimException(soapFault.Message, (RuntimeFault)Activator.CreateInstance(faultType), soapFault);
      }
   }
}
