/*
 * Request to change an existing pool: VrpId names it, and the allocations carry the new
 * reservations. XmlSerializer omits a null allocation. VimServer replaces only the allocations it
 * receives, so a null allocation leaves that reservation unchanged.
 */
namespace EvteTo.Vim {
    public class VRPEditSpec : DynamicData {
        
        protected string _vrpId;
        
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
