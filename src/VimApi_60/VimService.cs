/*
 * Each method packs its arguments, the managed object first, into an object array.
 * SoapHttpClientProtocol.Invoke serializes these into a request element named after the method,
 * posts it to Url and deserializes the response. Index 0 of the result array is the return value,
 * and void methods ignore the array. VimClient.Connect sets Url before any call. A fault answer
 * surfaces as SoapException for FaultUtility to translate.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace VimApi_60
{
   /// <summary>
   /// SOAP client proxy of the server's API: document/literal wrapped calls, the managed object
   /// first as _this. A SOAP fault reaches the caller as SoapException.
   /// </summary>
   [WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim60")]
   public class VimService : SoapHttpClientProtocol
   {
      /// <summary>
      /// The first call on a connection; VimClient.Connect passes the ServiceInstance reference to
      /// learn the API version.
      /// </summary>
      [SoapDocumentMethod]
      public ServiceContent RetrieveServiceContent(ManagedObjectReference _this)
      {
         return (ServiceContent)Invoke("RetrieveServiceContent", new object[] { _this })[0];
      }

      /// <summary>
      /// Returns the id the server assigns to the new pool; the spec's VrpId is left unset.
      /// </summary>
      [SoapDocumentMethod]
      public string CreateVRP(ManagedObjectReference _this, VirtualResourcePoolSpec spec)
      {
         return (string)Invoke("CreateVRP", new object[] { _this, spec })[0];
      }

      [SoapDocumentMethod]
      public void UpdateVRP(ManagedObjectReference _this, VRPEditSpec spec)
      {
         Invoke("UpdateVRP", new object[] { _this, spec });
      }

      [SoapDocumentMethod]
      public void DeleteVRP(ManagedObjectReference _this, string vrpId)
      {
         Invoke("DeleteVRP", new object[] { _this, vrpId });
      }

      /// <summary>
      /// Parameter names become the request's element names, which is how the server finds vrpId,
      /// vm and cluster. Renaming a parameter therefore changes the wire format.
      /// </summary>
      [SoapDocumentMethod]
      public void DeployVM(ManagedObjectReference _this, string vrpId, ManagedObjectReference vm, ManagedObjectReference cluster)
      {
         Invoke("DeployVM", new object[] { _this, vrpId, vm, cluster });
      }

      [SoapDocumentMethod]
      public void UndeployVM(ManagedObjectReference _this, string vrpId, ManagedObjectReference vm, ManagedObjectReference cluster)
      {
         Invoke("UndeployVM", new object[] { _this, vrpId, vm, cluster });
      }

      /// <summary>
      /// status travels as xsd:boolean text "true" or "false", which VimServer casts back to bool.
      /// </summary>
      [SoapDocumentMethod]
      public void SetManagedByVDC(ManagedObjectReference _this, ManagedObjectReference cluster, bool status)
      {
         Invoke("SetManagedByVDC", new object[] { _this, cluster, status });
      }

      /// <summary>
      /// The ids travel as one element per item, named string, the default item name for string[].
      /// </summary>
      [SoapDocumentMethod]
      public string[] GetAllVRPIds(ManagedObjectReference _this)
      {
         return (string[])Invoke("GetAllVRPIds", new object[] { _this })[0];
      }

      [SoapDocumentMethod]
      public ResourceConfigSpec GetRPSettings(ManagedObjectReference _this, ManagedObjectReference resourcePool)
      {
         return (ResourceConfigSpec)Invoke("GetRPSettings", new object[] { _this, resourcePool })[0];
      }

      [SoapDocumentMethod]
      public VirtualResourcePoolSpec GetVRPSettings(ManagedObjectReference _this, string vrpId)
      {
         return (VirtualResourcePoolSpec)Invoke("GetVRPSettings", new object[] { _this, vrpId })[0];
      }

      [SoapDocumentMethod]
      public VirtualResourcePoolUsage GetVRPUsage(ManagedObjectReference _this, string vrpId)
      {
         return (VirtualResourcePoolUsage)Invoke("GetVRPUsage", new object[] { _this, vrpId })[0];
      }

      [SoapDocumentMethod]
      public string GetVRPofVM(ManagedObjectReference _this, ManagedObjectReference vm)
      {
         return (string)Invoke("GetVRPofVM", new object[] { _this, vm })[0];
      }

      /// <summary>
      /// The result is a reference whose type attribute names the kind of pool, such as
      /// ResourcePool from VimServer.
      /// </summary>
      [SoapDocumentMethod]
      public ManagedObjectReference GetChildRPforHub(ManagedObjectReference _this, string vrpId, ManagedObjectReference hub)
      {
         return (ManagedObjectReference)Invoke("GetChildRPforHub", new object[] { _this, vrpId, hub })[0];
      }
   }
}
