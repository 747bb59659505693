/*
 * Describes one disk with an integer key, a string naming a destination disk to reparent to, and a
 * list of content identifier strings. Each property stores its value unchecked.
 */
namespace EvteTo.Vim {
    /// <summary>
    /// Half of a disk chain
    /// </summary>
    public class DeltaMigrationManagerDiskInfo : DynamicData {
        
        /// <summary>
        /// Defaults to 0 when never set, so a key of 0 cannot be told apart from an unset key.
        /// </summary>
        protected int _key;
        
        protected string _dstDiskToReparentTo;
        
        protected string[] _diskChainContentIds;
        
        public int Key {
            get {
                return this._key;
            }
            set {
                this._key = value;
            }
        }
        
        public string DstDiskToReparentTo {
            get {
                return this._dstDiskToReparentTo;
            }
            set {
                this._dstDiskToReparentTo = value;
            }
        }
        
        /// <summary>
        /// Null and empty arrays are both accepted and kept exactly as given.
        /// </summary>
        public string[] DiskChainContentIds {
            get {
                return this._diskChainContentIds;
            }
            set {
                this._diskChainContentIds = value;
            }
        }
    }
}
