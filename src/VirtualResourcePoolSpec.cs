/*
 * Describes a virtual resource pool: its name, its hub clusters and its CPU and memory
 * reservations. Callers fill it for CreateVRP with VrpId left null. GetVRPSettings returns it with
 * VrpId set. VIConvert copies all five properties by name.
 */
namespace EvteTo.Vim {
    public class VirtualResourcePoolSpec : DynamicData {
        
        /// <summary>
        /// Null on creation; VimServer writes the assigned id, such as vrp-1, into its stored copy,
        /// so read-back carries it.
        /// </summary>
        protected string _vrpId;
        
        protected string _vrpName;
        
        /// <summary>
        /// Each entry names one cluster. VimServer creates one child pool per entry, which
        /// GetChildRPforHub then finds by pool id and cluster value.
        /// </summary>
        protected ManagedObjectReference[] _hub;
        
        protected ResourceAllocationInfo _cpuAllocation;
        
        protected ResourceAllocationInfo _memoryAllocation;
        
        public string VrpId {
            get {
                return this._vrpId;
            }
            set {
                this._vrpId = value;
            }
        }
        
        public string VrpName {
            get {
                return this._vrpName;
            }
            set {
                this._vrpName = value;
            }
        }
        
        public ManagedObjectReference[] Hub {
            get {
                return this._hub;
            }
            set {
                this._hub = value;
            }
        }
        
        public ResourceAllocationInfo CpuAllocation {
            get {
                return this._cpuAllocation;
            }
            set {
                this._cpuAllocation = value;
            }
        }
        
        public ResourceAllocationInfo MemoryAllocation {
            get {
                return this._memoryAllocation;
            }
            set {
                this._memoryAllocation = value;
            }
        }
    }
}
