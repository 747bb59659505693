namespace EvteTo.Vim {
    /// <summary>
    /// para Configuration for DME "from" side
    ///          </para>
    /// </summary>
    public class DeltaMigrationManagerFromConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
