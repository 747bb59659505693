namespace EvteTo.Vim {
/// <summary>
/// Holds six string values as get/set properties with no validation or conversion; each setter
/// stores its value as given, null included, and each getter returns it unchanged.
/// </summary>
public class HostNumericSensorInfoFru : DynamicData
{
   /// <summary>
   /// Backing fields are protected, so derived classes can read or change them directly without
   /// going through the properties.
   /// </summary>
   protected System.String _type;
   public System.String Type {
      get {
         return this._type;
      }
      set {
         this._type = value;
      }
   }


   protected System.String _partName;
   public System.String PartName {
      get {
         return this._partName;
      }
      set {
         this._partName = value;
      }
   }


   protected System.String _partNumber;
   public System.String PartNumber {
      get {
         return this._partNumber;
      }
      set {
         this._partNumber = value;
      }
   }


   protected System.String _manufacturer;
   public System.String Manufacturer {
      get {
         return this._manufacturer;
      }
      set {
         this._manufacturer = value;
      }
   }


   protected System.String _serialNumber;
   public System.String SerialNumber {
      get {
         return this._serialNumber;
      }
      set {
         this._serialNumber = value;
      }
   }


   /// <summary>
   /// The timestamp is kept as a string, so no date parsing or format check happens here.
   /// </summary>
   protected System.String _mfgTimeStamp;
   public System.String MfgTimeStamp {
      get {
         return this._mfgTimeStamp;
      }
      set {
         this._mfgTimeStamp = value;
      }
   }


}
}
