namespace EvteTo.Vim {
    /// <summary>
    /// Base of every data type that travels to and from the server.
    /// </summary>
    public class DynamicData {
    }
}
