namespace EvteTo.Vim {
    /// <summary>
    /// Configuration for DME "from" side
    /// </summary>
    public class DeltaMigrationManagerFromConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
