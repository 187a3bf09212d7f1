namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Fills the {{token}} places of the remote page: the server asks it for each token, and it
    /// asks its listeners. A token that no listener answers becomes empty.
    /// </summary>
    public class ContentTokenHandler
    {
        public delegate void TokenContentRequestedEventHandler(string Token, ref string Content);
        public event TokenContentRequestedEventHandler TokenContentRequested;

        public ContentTokenHandler(HttpRemoteServer Server)
        {
            Server.ContentTokenHandler = this;
        }

        internal string GetTokenContent(string Token)
        {
            string Content = "";
            TokenContentRequested?.Invoke(Token, ref Content);
            return Content ?? "";
        }
    }
}
