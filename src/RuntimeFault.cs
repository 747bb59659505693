namespace EvteTo.Vim {
    /// <summary>
    /// Base of the fault types; a server fault that names no class here is held as this type.
    /// </summary>
    public class RuntimeFault : DynamicData {
    }
}
