namespace EvteTo.Vim {
    /// <summary>
    /// para Configuration for DME "to" side
    ///          </para>
    /// </summary>
    public class DeltaMigrationManagerToConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
