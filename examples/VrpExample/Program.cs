/*
 * Connects a VimClient to the URL in args[0] and drives one virtual resource pool through its
 * whole life with VRPResourceManager, printing each result. The pool id returned by CreateVRP
 * feeds every later call, so creation must come first and deletion last. The VM is deployed before
 * it is looked up and undeployed. The cluster flag is set and then cleared, so the cluster ends as
 * it started. Running with no argument fails with IndexOutOfRangeException at Connect.
 */
using System;
using EvteTo.Vim;

namespace VrpExample
{
   /// <summary>
   /// Runs each job of VRPResourceManager once against the server whose URL is the argument.
   /// </summary>
   class Program
   {
      /// <summary>
      /// Builds a client-side reference from a type and a value; the manager, the cluster and the
      /// VM are passed to every call only as such references.
      /// </summary>
      static ManagedObjectReference Ref(string type, string value)
      {
         var moRef = new ManagedObjectReference();
         moRef.Type = type;
         moRef.Value = value;
         return moRef;
      }

      static ResourceAllocationInfo Allocation(long reservation)
      {
         var allocation = new ResourceAllocationInfo();
         allocation.Reservation = reservation;
         return allocation;
      }

      static void Main(string[] args)
      {
         var client = new VimClient();
         client.Connect(args[0]);
         // ServiceContent and Version are filled only by Connect, so this line must follow it; an
         // API version other than 5.0, 5.1 or 5.5 prints as Vim60.
         Console.WriteLine("Connected: API version " + client.ServiceContent.About.ApiVersion + " (" + client.Version + ")");
         var manager = new VRPResourceManager(client, Ref("VRPResourceManager", "VRPResourceManager"));
         var cluster = Ref("ClusterComputeResource", "domain-c1");
         var vm = Ref("VirtualMachine", "vm-1");

         var spec = new VirtualResourcePoolSpec();
         spec.VrpName = "example";
         spec.Hub = new[] { cluster };
         spec.CpuAllocation = Allocation(1000);
         spec.MemoryAllocation = Allocation(2048);
         // vrpId is the id the server assigned; VrpId stays unset in spec.
         var vrpId = manager.CreateVRP(spec);
         Console.WriteLine("CreateVRP: " + vrpId);
         Console.WriteLine("GetAllVRPIds: " + String.Join(", ", manager.GetAllVRPIds()));
         var settings = manager.GetVRPSettings(vrpId);
         Console.WriteLine("GetVRPSettings: " + settings.VrpName + ", hub " + settings.Hub[0].Value + ", CPU " + settings.CpuAllocation.Reservation + " MHz, memory " + settings.MemoryAllocation.Reservation + " MB");

         // Raises CPU from 1000 to 1500 and memory from 2048 to 4096; against VimServer,
         // GetVRPUsage then reports 1500 MHz and 4096 MB.
         var edit = new VRPEditSpec();
         edit.VrpId = vrpId;
         edit.CpuAllocation = Allocation(1500);
         edit.MemoryAllocation = Allocation(4096);
         manager.UpdateVRP(edit);
         Console.WriteLine("UpdateVRP: done");
         var usage = manager.GetVRPUsage(vrpId);
         Console.WriteLine("GetVRPUsage: " + usage.VrpId + ", CPU " + usage.CpuReservationMhz + " MHz, memory " + usage.MemReservationMB + " MB");

         // Undeploying a VM that was never deployed gives a fault from VimServer, so DeployVM must
         // run first.
         manager.DeployVM(vrpId, vm, cluster);
         Console.WriteLine("DeployVM: done");
         Console.WriteLine("GetVRPofVM: " + manager.GetVRPofVM(vm));
         // The hub passed here must be one listed in spec.Hub, or the lookup fails.
         var child = manager.GetChildRPforHub(vrpId, cluster);
         Console.WriteLine("GetChildRPforHub: " + child.Type + " " + child.Value);
         var childSettings = manager.GetRPSettings(child);
         Console.WriteLine("GetRPSettings: " + childSettings.Entity.Value + ", CPU " + childSettings.CpuAllocation.Reservation + " MHz, memory " + childSettings.MemoryAllocation.Reservation + " MB");
         manager.UndeployVM(vrpId, vm, cluster);
         Console.WriteLine("UndeployVM: done");

         manager.SetManagedByVDC(cluster, true);
         Console.WriteLine("SetManagedByVDC true: done");
         manager.SetManagedByVDC(cluster, false);
         Console.WriteLine("SetManagedByVDC false: done");
         manager.DeleteVRP(vrpId);
         // The count includes any pools that already existed on the server before this run.
         Console.WriteLine("DeleteVRP: done; pools left: " + manager.GetAllVRPIds().Length);
      }
   }
}
