/*
 * Top-level answer of RetrieveServiceContent; VimClient.Connect keeps it and reads
 * About.ApiVersion from it.
 */
namespace EvteTo.Vim {
    public class ServiceContent : DynamicData {
        
        protected AboutInfo _about;
        
        public AboutInfo About {
            get {
                return this._about;
            }
            set {
                this._about = value;
            }
        }
    }
}
