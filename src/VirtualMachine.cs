/*
 * View of a virtual machine that adds no members to ViewBase.
 */
namespace EvteTo.Vim {
   public class VirtualMachine : ViewBase {
      public VirtualMachine(VimClient client, ManagedObjectReference moRef)
         : base(client, moRef) {
      }
   }
}
