/*
 * Holds the settings of one resource pool as GetRPSettings returns them. Entity names the pool,
 * and the two allocations carry its CPU and memory reservations. VIConvert fills each property
 * from the same-named property of the wire type. An allocation absent from the answer stays null.
 */
namespace EvteTo.Vim {
    public class ResourceConfigSpec : DynamicData {
        
        protected ManagedObjectReference _entity;
        
        protected ResourceAllocationInfo _cpuAllocation;
        
        protected ResourceAllocationInfo _memoryAllocation;
        
        public ManagedObjectReference Entity {
            get {
                return this._entity;
            }
            set {
                this._entity = value;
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
