/*
 * Tests VRPResourceManager end to end against an in-process VimServer. Each test starts a server
 * on a free loopback port with a chosen API version, connects a VimClient and wraps it in a
 * manager. Each then checks either the values read back through the client or the server's
 * recorded state. The using blocks dispose the server, which closes its listener and frees the
 * port for later tests. The last test also calls FaultUtility directly with a hand-built fault.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using System.Xml;
using Stubs;
using Xunit;

namespace EvteTo.Vim.Tests
{
   public class VRPResourceManagerTests
   {
      /// <summary>
      /// Binds port 0 so the system picks a free port, then releases it for VimServer to take. The
      /// URL ends in "/", as HttpListener prefixes require. Connect already sends
      /// RetrieveServiceContent, so the server must be started first.
      /// </summary>
      static VimServer Start(string apiVersion, out VimClient client)
      {
         var probe = new TcpListener(IPAddress.Loopback, 0);
         probe.Start();
         var url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/sdk/";
         probe.Stop();
         var server = new VimServer(url, apiVersion);
         client = new VimClient();
         client.Connect(url);
         return server;
      }

      /// <summary>
      /// VimServer never reads the _this element, so the fixed manager reference only has to
      /// serialize.
      /// </summary>
      static VimServer Start(string apiVersion, out VRPResourceManager manager)
      {
         VimClient client;
         var server = Start(apiVersion, out client);
         manager = new VRPResourceManager(client, Ref("VRPResourceManager", "VRPResourceManager"));
         return server;
      }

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

      /// <summary>
      /// Builds a one-hub spec; cpu is in MHz and memory in MB.
      /// </summary>
      static VirtualResourcePoolSpec Spec(string name, string hub, long cpu, long memory)
      {
         var spec = new VirtualResourcePoolSpec();
         spec.VrpName = name;
         spec.Hub = new[] { Ref("ClusterComputeResource", hub) };
         spec.CpuAllocation = Allocation(cpu);
         spec.MemoryAllocation = Allocation(memory);
         return spec;
      }

      /// <summary>
      /// "6.0" reaches Vim60 through the default branch of Connect, while "5.5" has its own case.
      /// </summary>
      [Theory]
      [InlineData("6.0", VimVersion.Vim60)]
      [InlineData("5.5", VimVersion.Vim55)]
      public void ConnectTakesVersionFromServer(string apiVersion, VimVersion expected)
      {
         VimClient client;
         using (Start(apiVersion, out client))
         {
            Assert.Equal(expected, client.Version);
            Assert.Equal(apiVersion, client.ServiceContent.About.ApiVersion);
         }
      }

      [Fact]
      public void CreatedPoolsAreListedAndReadBack()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            var first = manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048));
            var second = manager.CreateVRP(Spec("silver", "domain-c2", 500, 1024));

            // VimServer numbers pools from a per-server counter, here vrp-1 and vrp-2. The test
            // expects them listed in creation order.
            Assert.NotEqual(first, second);
            Assert.Equal(new[] { first, second }, manager.GetAllVRPIds());
            var settings = manager.GetVRPSettings(second);
            // VrpId comes back set because the server wrote the id into the stored spec at
            // creation.
            Assert.Equal(second, settings.VrpId);
            Assert.Equal("silver", settings.VrpName);
            Assert.Equal("domain-c2", settings.Hub[0].Value);
            Assert.Equal("ClusterComputeResource", settings.Hub[0].Type);
            Assert.Equal(500, settings.CpuAllocation.Reservation);
            Assert.Equal(1024, settings.MemoryAllocation.Reservation);
            Assert.Equal("gold", manager.GetVRPSettings(first).VrpName);
         }
      }

      [Fact]
      public void UpdateChangesSettingsAndUsage()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            var vrpId = manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048));
            var edit = new VRPEditSpec();
            edit.VrpId = vrpId;
            edit.CpuAllocation = Allocation(3000);
            edit.MemoryAllocation = Allocation(4096);

            manager.UpdateVRP(edit);

            // 3000 replaces 1000 because UpdateVRP on the server removes the old CpuAllocation
            // element before appending the new one.
            Assert.Equal(3000, manager.GetVRPSettings(vrpId).CpuAllocation.Reservation);
            var usage = manager.GetVRPUsage(vrpId);
            Assert.Equal(vrpId, usage.VrpId);
            Assert.Equal(3000, usage.CpuReservationMhz);
            Assert.Equal(4096, usage.MemReservationMB);
         }
      }

      [Fact]
      public void DeletedPoolLeavesTheList()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            var kept = manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048));
            var deleted = manager.CreateVRP(Spec("silver", "domain-c2", 500, 1024));

            manager.DeleteVRP(deleted);

            Assert.Equal(new[] { kept }, manager.GetAllVRPIds());
         }
      }

      [Fact]
      public void DeployedVmIsFoundInItsPoolUntilUndeployed()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            var vrpId = manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048));
            var vm = Ref("VirtualMachine", "vm-7");
            var cluster = Ref("ClusterComputeResource", "domain-c1");

            manager.DeployVM(vrpId, vm, cluster);
            Assert.Equal(vrpId, manager.GetVRPofVM(vm));

            manager.UndeployVM(vrpId, vm, cluster);
            // After undeploy the server has no entry for vm-7 and answers with a fault; the test
            // expects that fault as VimException.
            Assert.Throws<VimException>(() => manager.GetVRPofVM(vm));
         }
      }

      [Fact]
      public void ChildPoolOfHubCarriesThePoolSettings()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            // Creating a first pool makes the second pool's child resgroup-2 rather than
            // resgroup-1. This shows the lookup matches by pool and hub, not by position.
            manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048));
            var vrpId = manager.CreateVRP(Spec("silver", "domain-c2", 500, 1024));

            var child = manager.GetChildRPforHub(vrpId, Ref("ClusterComputeResource", "domain-c2"));
            var settings = manager.GetRPSettings(child);

            Assert.Equal("ResourcePool", child.Type);
            Assert.Equal(child.Value, settings.Entity.Value);
            // The child's settings are the owning pool's 500 and 1024, which the server copies
            // from the pool.
            Assert.Equal(500, settings.CpuAllocation.Reservation);
            Assert.Equal(1024, settings.MemoryAllocation.Reservation);
         }
      }

      [Fact]
      public void SetManagedByVDCSendsTheFlag()
      {
         VRPResourceManager manager;
         using (var server = Start("6.0", out manager))
         {
            manager.SetManagedByVDC(Ref("ClusterComputeResource", "domain-c1"), true);
            manager.SetManagedByVDC(Ref("ClusterComputeResource", "domain-c2"), false);

            // Reads the server's record directly, keyed by the cluster's Value.
            Assert.True(server.ManagedByVDC["domain-c1"]);
            Assert.False(server.ManagedByVDC["domain-c2"]);
         }
      }

      [Theory]
      [InlineData("5.0")]
      [InlineData("5.1")]
      [InlineData("5.5")]
      public void OlderServersAreRefusedBeforeAnyRequest(string apiVersion)
      {
         VRPResourceManager manager;
         using (var server = Start(apiVersion, out manager))
         {
            // The formatted message, such as "...API version 5.1.", must contain the version.
            // PoolCount of 0 shows the request never reached the server.
            var refused = Assert.Throws<NotSupportedException>(() => manager.CreateVRP(Spec("gold", "domain-c1", 1000, 2048)));

            Assert.Contains(apiVersion, refused.Message);
            Assert.Equal(0, server.PoolCount);
         }
      }

      [Fact]
      public void FaultsBecomeVimExceptions()
      {
         VRPResourceManager manager;
         using (Start("6.0", out manager))
         {
            // vrp-9 was never created, so the server faults with a NotFoundFault detail.
            // HandleFault strips this to NotFound, and the test expects the fallback RuntimeFault.
            // The faultstring "virtual resource pool vrp-9 not found" becomes the message.
            var notFound = Assert.Throws<VimException>(() => manager.GetVRPSettings("vrp-9"));
            Assert.IsType<RuntimeFault>(notFound.Fault);
            Assert.Contains("vrp-9", notFound.Message);
            Assert.IsType<SoapException>(notFound.InnerException);
         }
         // The detail names a fault class. HandleFault strips the Fault suffix and creates
         // CannotDisableDrsOnClusterManagedByVDC if that class exists and derives from
         // RuntimeFault.
         var detail = new XmlDocument().CreateElement("detail");
         detail.AppendChild(detail.OwnerDocument.CreateElement("CannotDisableDrsOnClusterManagedByVDCFault", "urn:vim60"));

         // client can be null because HandleFault never uses it.
         var translated = FaultUtility.HandleFault(new SoapException("DRS", SoapException.ServerFaultCode, "", detail), null);

         Assert.IsType<CannotDisableDrsOnClusterManagedByVDC>(translated.Fault);
      }
   }
}
