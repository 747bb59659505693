namespace EvteTo.Vim {
    /// <summary>
    /// This exposes the linked UMO for the corresponding entity.
    /// </summary>
    public class DeltaMigrationManagerVmConfigurationInfo_LinkedView {
        
        /// <summary>
        /// Holds the linked object for the entity, set apart from the plain managed object
        /// reference on the owning info.
        /// </summary>
        protected VirtualMachine _vm;
        
        public VirtualMachine Vm {
            get {
                return this._vm;
            }
            set {
                this._vm = value;
            }
        }
    }
}
