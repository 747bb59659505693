/*
 * Carries the server's API version string, which VimClient.Connect maps to a VimVersion.
 */
namespace EvteTo.Vim {
    public class AboutInfo : DynamicData {
        
        protected string _apiVersion;
        
        public string ApiVersion {
            get {
                return this._apiVersion;
            }
            set {
                this._apiVersion = value;
            }
        }
    }
}
