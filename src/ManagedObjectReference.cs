/*
 * Names one server object by type and value. VIConvert copies it to the wire form, where Type
 * travels as the type attribute and Value as the element text.
 */
namespace EvteTo.Vim {
    public class ManagedObjectReference {
        
        protected string _type;
        
        protected string _value;
        
        public string Type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }
        
        public string Value {
            get {
                return this._value;
            }
            set {
                this._value = value;
            }
        }
    }
}
