/*
 * Plain classes that XmlSerializer maps to the request and response elements of VimService.
 * VIConvert pairs each one with its EvteTo.Vim namesake property by property. Property names
 * become element names, so renaming one changes the wire format and breaks the pairing.
 */
using System.Xml.Serialization;

namespace VimApi_60
{
   // The wire forms of the EvteTo.Vim data types of the same names, as the server reads and
   // writes them in the namespace of VimService.

   public class ManagedObjectReference
   {
      /// <summary>
      /// The reference is written as &lt;vm type="VirtualMachine"&gt;vm-1&lt;/vm&gt;: the type goes
      /// in the attribute and the value in the element text.
      /// </summary>
      [XmlAttribute("type")]
      public string Type { get; set; }

      [XmlText]
      public string Value { get; set; }
   }

   public class ServiceContent
   {
      public AboutInfo About { get; set; }
   }

   public class AboutInfo
   {
      public string ApiVersion { get; set; }
   }

   public class VirtualResourcePoolSpec
   {
      public string VrpId { get; set; }
      public string VrpName { get; set; }
      /// <summary>
      /// Serialized as a Hub element holding one ManagedObjectReference child per cluster;
      /// VimServer reads those children.
      /// </summary>
      public ManagedObjectReference[] Hub { get; set; }
      public ResourceAllocationInfo CpuAllocation { get; set; }
      public ResourceAllocationInfo MemoryAllocation { get; set; }
   }

   public class VRPEditSpec
   {
      public string VrpId { get; set; }
      public ResourceAllocationInfo CpuAllocation { get; set; }
      public ResourceAllocationInfo MemoryAllocation { get; set; }
   }

   public class ResourceConfigSpec
   {
      public ManagedObjectReference Entity { get; set; }
      public ResourceAllocationInfo CpuAllocation { get; set; }
      public ResourceAllocationInfo MemoryAllocation { get; set; }
   }

   public class ResourceAllocationInfo
   {
      /// <summary>
      /// A value type with no Specified companion, so it is always sent, as 0 when never set.
      /// </summary>
      public long Reservation { get; set; }
   }

   public class VirtualResourcePoolUsage
   {
      public string VrpId { get; set; }
      public long CpuReservationMhz { get; set; }
      public long MemReservationMB { get; set; }
   }
}
