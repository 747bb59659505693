namespace EvteTo.Vim {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    /// <summary>
    /// para Configuration for DME "to" side
    ///          </para>
    /// </summary>
    public class DeltaMigrationManagerToConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
