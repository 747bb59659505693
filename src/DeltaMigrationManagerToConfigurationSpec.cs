namespace EvteTo.Vim {
    /// <summary>
    /// Configuration for DME "to" side
    /// </summary>
    public class DeltaMigrationManagerToConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
