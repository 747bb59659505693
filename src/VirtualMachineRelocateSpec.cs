/*
 * Data type with no members of its own beyond DynamicData.
 */
namespace EvteTo.Vim {
    public class VirtualMachineRelocateSpec : DynamicData {
    }
}
