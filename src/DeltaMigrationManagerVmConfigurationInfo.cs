/*
 * Extends the base per-VM entry, which carries a string identifier, with a VM reference, a
 * relocate spec and per-disk entries, all settable with no validation. A linked view of the VM is
 * exposed read-only.
 */
namespace EvteTo.Vim {
    /// <summary>
    /// Information per VM
    /// </summary>
    public class DeltaMigrationManagerVmConfigurationInfo : DeltaMigrationManagerVmInfo {
        
        protected ManagedObjectReference _vm;
        
        protected VirtualMachineRelocateSpec _relocateSpec;
        
        protected DeltaMigrationManagerDiskInfo[] _diskInfo;
        
        /// <summary>
        /// Has no public setter, so only this class and its subclasses can assign it. Until one
        /// does, LinkedView returns null.
        /// </summary>
        protected DeltaMigrationManagerVmConfigurationInfo_LinkedView _linkedView;
        
        public ManagedObjectReference Vm {
            get {
                return this._vm;
            }
            set {
                this._vm = value;
            }
        }
        
        public VirtualMachineRelocateSpec RelocateSpec {
            get {
                return this._relocateSpec;
            }
            set {
                this._relocateSpec = value;
            }
        }
        
        /// <summary>
        /// Stored by reference, so the caller's array and this property share the same disk
        /// entries.
        /// </summary>
        public DeltaMigrationManagerDiskInfo[] DiskInfo {
            get {
                return this._diskInfo;
            }
            set {
                this._diskInfo = value;
            }
        }
        
        public DeltaMigrationManagerVmConfigurationInfo_LinkedView LinkedView {
            get {
                return this._linkedView;
            }
        }
    }
}
