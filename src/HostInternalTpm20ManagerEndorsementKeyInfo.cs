/*
 * Carries a public key and a certificate as two plain strings, stored and returned as given
 * without parsing or validation.
 */
namespace EvteTo.Vim {
    /// <summary>
    /// An endorsement key public info
    /// </summary>
    public class HostInternalTpm20ManagerEndorsementKeyInfo : DynamicData {
        
        protected string _publicKey;
        
        protected string _certificate;
        
        public string PublicKey {
            get {
                return this._publicKey;
            }
            set {
                this._publicKey = value;
            }
        }
        
        /// <summary>
        /// Null is accepted here, so readers must handle a missing certificate.
        /// </summary>
        public string Certificate {
            get {
                return this._certificate;
            }
            set {
                this._certificate = value;
            }
        }
    }
}
