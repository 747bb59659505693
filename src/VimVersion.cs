namespace EvteTo.Vim {
   /// <summary>
   /// API version of the server a VimClient is connected to.
   /// </summary>
   public enum VimVersion {
      Vim50,
      Vim51,
      Vim55,
      Vim60,
   }
}
