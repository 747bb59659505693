/*
 * Holds one reservation amount; the example and tests use MHz for CPU and MB for memory.
 */
namespace EvteTo.Vim {
    public class ResourceAllocationInfo : DynamicData {
        
        protected long _reservation;
        
        public long Reservation {
            get {
                return this._reservation;
            }
            set {
                this._reservation = value;
            }
        }
    }
}
