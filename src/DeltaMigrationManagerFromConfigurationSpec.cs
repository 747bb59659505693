namespace EvteTo.Vim {
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    
    
    /// <summary>
    /// para Configuration for DME "from" side
    ///          </para>
    /// </summary>
    public class DeltaMigrationManagerFromConfigurationSpec : DeltaMigrationManagerConfigurationSpec {
    }
}
