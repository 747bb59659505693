/*
 * Holds shared settings for a delta migration: a string identifier and an array of per-VM entries.
 * Both properties store values as given, with no checks.
 */
namespace EvteTo.Vim {
    /// <summary>
    /// Base configuration spec for the Delta Migration Manager
    /// </summary>
    public class DeltaMigrationManagerConfigurationSpec : DynamicData {
        
        protected string _vcId;
        
        protected DeltaMigrationManagerVmInfo[] _vmInfo;
        
        public string VcId {
            get {
                return this._vcId;
            }
            set {
                this._vcId = value;
            }
        }
        
        /// <summary>
        /// The array reference itself is stored and returned, so element changes made by any holder
        /// show through here.
        /// </summary>
        public DeltaMigrationManagerVmInfo[] VmInfo {
            get {
                return this._vmInfo;
            }
            set {
                this._vmInfo = value;
            }
        }
    }
}
