using GALRARIX.OptionsModular;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// Web remote server settings: the login, the port (automatic, preferring PortAutoPreferred,
    /// or the fixed Port) and whether the server runs.
    /// </summary>
    public class HttpRemoteServerOption : BaseOptionObject
    {
        public StringOption Username;
        public StringOption Password;
        public BooleanOption PortAuto;
        public IntegerOption PortAutoPreferred;
        public IntegerOption Port;
        public BooleanOption Running;

        public HttpRemoteServerOption()
        {
            Username = new StringOption("");
            Password = new StringOption("");
            PortAuto = new BooleanOption(true);
            PortAutoPreferred = new IntegerOption(80);
            Port = new IntegerOption(80);
            Running = new BooleanOption(false);
        }
    }
}
