/*
 * Each method here wraps one remote call on the object named by MoRef. It first rejects clients
 * whose Client.Version is Vim50, Vim51 or Vim55. It then converts MoRef and any reference or spec
 * arguments to VimApi_60 types with VIConvert.ToWsdlType and calls the method of the same name on
 * VimServiceProxy. Spec and reference results are mapped back with VIConvert.ToVim and cast to the
 * library type, while string results come back as the proxy returns them. A SoapException from the
 * call is replaced by whatever FaultUtility.HandleFault returns for it and Client, and that is
 * thrown.
 */
using System;
using System.Web.Services.Protocols;

namespace EvteTo.Vim
{
   public class VRPResourceManager : ViewBase
   {
      /// <summary>
      /// Hands both values to ViewBase. Every method below sends MoRef as the target of its proxy
      /// call and reads Client for the version check and for fault handling.
      /// </summary>
      public VRPResourceManager(VimClient client, ManagedObjectReference moRef)
         : base(client, moRef)
      {

      }

      

      /// <summary>
      /// Builds a virtual resource pool from spec and returns the proxy's string result without any
      /// ToVim conversion.
      /// </summary>
      public string CreateVRP(VirtualResourcePoolSpec spec)
      {
         // The version checks sit inside the try, but NotSupportedException is not a
         // SoapException, so it skips the catch and reaches the caller exactly as thrown.
         try
         {
            // A Vim50 client is refused before any request is sent. The message is formatted with
            // the server-reported ApiVersion string, not the enum name.
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // Vim55 is the last version refused. Any other Version value, including ones not named
            // here, falls through to the VimApi_60 call.
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // The explicit casts throw InvalidCastException if ToWsdlType yields an object of
            // another type. That exception is not a SoapException, so it also passes the catch
            // untouched.
            return VimServiceProxy.CreateVRP((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                             (VimApi_60.VirtualResourcePoolSpec)VIConvert.ToWsdlType(spec));
         }
         catch (SoapException soapFault)
         {
            // HandleFault's result is thrown rather than returned, so this method never completes
            // normally after a SOAP fault.
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Same sequence as CreateVRP but with no result: reject old versions, convert MoRef and the
      /// edit spec, then call the proxy.
      /// </summary>
      public void UpdateVRP(VRPEditSpec spec)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // Only the target and spec are converted. The call's outcome is known only through the
            // absence or presence of an exception.
            VimServiceProxy.UpdateVRP((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                      (VimApi_60.VRPEditSpec)VIConvert.ToWsdlType(spec));
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// vrpId is a plain string, so it goes to the proxy as given. Only MoRef passes through
      /// VIConvert.
      /// </summary>
      public void DeleteVRP(string vrpId)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            VimServiceProxy.DeleteVRP((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                      vrpId);
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Sends four arguments in a fixed order: converted MoRef, the raw vrpId, then the converted
      /// vm and cluster references. Swapping vm and cluster would still compile, because both have
      /// the same type.
      /// </summary>
      public void DeployVM(string vrpId, ManagedObjectReference vm, ManagedObjectReference cluster)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // Each reference is converted separately, so a failed cast on vm stops the call before
            // cluster is converted.
            VimServiceProxy.DeployVM((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                     vrpId, 
                                     (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(vm), 
                                     (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(cluster));
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Mirrors DeployVM argument for argument. Only the proxy method differs, so any change to
      /// one signature likely belongs in both.
      /// </summary>
      public void UndeployVM(string vrpId, ManagedObjectReference vm, ManagedObjectReference cluster)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            VimServiceProxy.UndeployVM((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                       vrpId, 
                                       (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(vm), 
                                       (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(cluster));
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }
      /// <summary>
      /// Converts cluster the same way as the target reference. The bool status needs no conversion
      /// and is passed straight through.
      /// </summary>
      public void SetManagedByVDC(ManagedObjectReference cluster, bool status)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            VimServiceProxy.SetManagedByVDC((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                            (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(cluster), 
                                            status);
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Returns the proxy's string array directly, with no ToVim step, unlike the methods below
      /// that return specs or references.
      /// </summary>
      public string[] GetAllVRPIds()
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // Only MoRef is sent; the call takes no other argument.
            return VimServiceProxy.GetAllVRPIds((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef));
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// The result arrives as a VimApi_60 object and has to be mapped back to the library's
      /// ResourceConfigSpec before it is returned.
      /// </summary>
      public ResourceConfigSpec GetRPSettings(ManagedObjectReference resourcePool)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // resourcePool is converted like any other reference. A reference from
            // GetChildRPforHub already has the library type this parameter expects.
            var retVal = VimServiceProxy.GetRPSettings((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                                       (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(resourcePool));
            // ToVim maps the wire object back. The cast throws InvalidCastException if that
            // mapping yields another type, and that exception is not caught here.
            return (ResourceConfigSpec)VIConvert.ToVim(retVal);
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }
   
      /// <summary>
      /// Looks a pool up by its string id and returns a VirtualResourcePoolSpec, the same type
      /// CreateVRP accepts.
      /// </summary>
      public VirtualResourcePoolSpec GetVRPSettings(string vrpId)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            var retVal = VimServiceProxy.GetVRPSettings((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                                        vrpId);
            // Same back-conversion as GetRPSettings, cast to VirtualResourcePoolSpec instead.
            return (VirtualResourcePoolSpec)VIConvert.ToVim(retVal);
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Takes a string id like GetVRPSettings but returns a VirtualResourcePoolUsage, again mapped
      /// back through ToVim.
      /// </summary>
      public VirtualResourcePoolUsage GetVRPUsage(string vrpId)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            var retVal = VimServiceProxy.GetVRPUsage((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                                     vrpId);
            // The cast target must match the type ToVim produces for the proxy's usage result, or
            // the call fails after the server has answered.
            return (VirtualResourcePoolUsage)VIConvert.ToVim(retVal);
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Converts the vm reference for the request. The string result comes back with no
      /// conversion.
      /// </summary>
      public string GetVRPofVM(ManagedObjectReference vm)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            return VimServiceProxy.GetVRPofVM((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                              (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(vm));
         }
         catch (SoapException soapFault)
         {
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }

      /// <summary>
      /// Combines a raw string id with a converted hub reference and returns a reference.
      /// </summary>
      public ManagedObjectReference GetChildRPforHub(string vrpId, ManagedObjectReference hub)
      {
         try
         {
            if(Client.Version == VimVersion.Vim50)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim51)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            if(Client.Version == VimVersion.Vim55)
            {
               throw new NotSupportedException(
                  String.Format(Resources.MethodNotSupported, Client.ServiceContent.About.ApiVersion)
               );
            }
            // All three version guards above must pass before this request is built; an older
            // client never reaches the proxy.
            var retVal = VimServiceProxy.GetChildRPforHub((VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(MoRef), 
                                                          vrpId, 
                                                          (VimApi_60.ManagedObjectReference)VIConvert.ToWsdlType(hub));
            // The returned reference is mapped back to the library's ManagedObjectReference type,
            // so it can be passed directly to other calls here, such as GetRPSettings.
            return (ManagedObjectReference)VIConvert.ToVim(retVal);
         }
         catch (SoapException soapFault)
         {
            // Same fault path as every other method: the SOAP fault and Client go to HandleFault,
            // and its result is thrown.
            throw FaultUtility.HandleFault(soapFault, Client);
         }
      }
   }
}
