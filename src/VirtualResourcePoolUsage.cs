/*
 * Usage of one pool as GetVRPUsage returns it: its id, its reserved CPU in MHz and its reserved
 * memory in MB. VimServer reports the pool's current reservations, so after UpdateVRP they equal
 * the new values. An allocation absent from the pool reads as 0.
 */
namespace EvteTo.Vim {
    public class VirtualResourcePoolUsage : DynamicData {
        
        protected string _vrpId;
        
        protected long _cpuReservationMhz;
        
        protected long _memReservationMB;
        
        public string VrpId {
            get {
                return this._vrpId;
            }
            set {
                this._vrpId = value;
            }
        }
        
        public long CpuReservationMhz {
            get {
                return this._cpuReservationMhz;
            }
            set {
                this._cpuReservationMhz = value;
            }
        }
        
        public long MemReservationMB {
            get {
                return this._memReservationMB;
            }
            set {
                this._memReservationMB = value;
            }
        }
    }
}
