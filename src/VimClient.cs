namespace EvteTo.Vim
{
   /// <summary>
   /// Connection to a server: its SOAP proxy, its service content and its API version.
   /// </summary>
   public class VimClient
   {
      protected VimApi_60.VimService _vimService;
      protected ServiceContent _serviceContent;
      protected VimVersion _version;

      public VimApi_60.VimService VimService { get { return _vimService; } }

      public ServiceContent ServiceContent { get { return _serviceContent; } }

      public VimVersion Version { get { return _version; } }

      /// <summary>
      /// Retrieves the service content of the server at serviceUrl and takes the version from
      /// its API version; any version other than 5.0, 5.1 and 5.5 counts as Vim60.
      /// </summary>
      public void Connect(string serviceUrl)
      {
         _vimService = new VimApi_60.VimService();
         _vimService.Url = serviceUrl;
         var serviceInstance = new VimApi_60.ManagedObjectReference();
         serviceInstance.Type = "ServiceInstance";
         serviceInstance.Value = "ServiceInstance";
         _serviceContent = (ServiceContent)VIConvert.ToVim(_vimService.RetrieveServiceContent(serviceInstance));
         switch (_serviceContent.About.ApiVersion)
         {
            case "5.0": _version = VimVersion.Vim50; break;
            case "5.1": _version = VimVersion.Vim51; break;
            case "5.5": _version = VimVersion.Vim55; break;
            default: _version = VimVersion.Vim60; break;
         }
      }
   }
}
