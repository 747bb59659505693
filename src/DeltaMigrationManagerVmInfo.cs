namespace EvteTo.Vim {
    /// <summary>
    /// Base VM state structure for DME
    /// </summary>
    public class DeltaMigrationManagerVmInfo : DynamicData {
        
        /// <summary>
        /// The only field shared by every VM entry; subclasses add placement and disk details on
        /// top of it.
        /// </summary>
        protected string _vmId;
        
        public string VmId {
            get {
                return this._vmId;
            }
            set {
                this._vmId = value;
            }
        }
    }
}
