namespace EvteTo.Vim {
   /// <summary>
   /// Messages of the library; {0} in MethodNotSupported is the server's API version.
   /// </summary>
   internal class Resources {
      internal const string MethodNotSupported = "This method is not supported by a server with API version {0}.";
   }
}
