/*
 * Defines six network resource pool keys, numbered zero through five.
 */
namespace EvteTo.Vim {
   public enum HostDistributedVirtualSwitchManagerNetworkResourcePoolKey {
      management = 0,
      faultTolerance = 1,
      vmotion = 2,
      iSCSI = 3,
      nfs = 4,
      virtualMachine = 5,
   }
}
