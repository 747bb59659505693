/*
 * Data holder for a child virtual machine creation request: a relocate spec, a persistence flag
 * and an array of option values. Each is stored in a protected field and exposed through a
 * property that reads and writes it with no checks. A new instance starts with null, false and
 * null.
 */
namespace EvteTo.Vim {
    public class VirtualMachineCreateChildSpec : DynamicData {
        protected VirtualMachineRelocateSpec _location;
        protected bool _persistent;
        protected OptionValue[] _configParams;
    
        public VirtualMachineRelocateSpec Location {
            get {
                return _location;
            }
            set {
                _location = value;
            }
        }
    
        public bool Persistent {
            get {
                return _persistent;
            }
            set {
                _persistent = value;
            }
        }
    
        public OptionValue[] ConfigParams {
            get {
                return _configParams;
            }
            set {
                _configParams = value;
            }
        }

        public VirtualMachineCreateChildSpec() {
        }
    }

}
