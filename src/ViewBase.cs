namespace EvteTo.Vim
{
   /// <summary>
   /// Base of the managed object views: the client they talk through and the reference of the
   /// server object they stand for.
   /// </summary>
   public class ViewBase
   {
      protected VimClient _client;
      protected ManagedObjectReference _moRef;

      public ViewBase(VimClient client, ManagedObjectReference moRef)
      {
         _client = client;
         _moRef = moRef;
      }

      public VimClient Client { get { return _client; } }

      public ManagedObjectReference MoRef { get { return _moRef; } }

      protected VimApi_60.VimService VimServiceProxy { get { return _client.VimService; } }
   }
}
