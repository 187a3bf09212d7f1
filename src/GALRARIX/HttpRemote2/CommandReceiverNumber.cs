using System.Globalization;
using System.Web;
using GALRARIX.HttpConnection;
using GALRARIX.NumberComponents;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command that changes a number through its controller: action=change&amp;value=n adds n
    /// (negative to take off), action=set&amp;value=n sets it, action=clear empties it.
    /// </summary>
    public class CommandReceiverNumber : CommandReceiver
    {
        private readonly NumberContainer.ExternalController m_oController;

        public CommandReceiverNumber(HttpRemoteServer Server, string CommandName, NumberContainer.ExternalController Controller) : base(Server, CommandName)
        {
            m_oController = Controller;
        }

        protected internal override void Execute(HttpServerContext Context)
        {
            var Parameters = HttpUtility.ParseQueryString(Context.Request.Url.Query);
            string Action = Parameters["action"];
            if (Action == "clear")
            {
                m_oController.ClearValue();
                return;
            }
            if (Action != "change" && Action != "set")
            {
                SendBadRequest(Context, "Unknown action.");
                return;
            }

            int TheValue;
            if (!int.TryParse(Parameters["value"], NumberStyles.Integer, CultureInfo.InvariantCulture, out TheValue))
            {
                SendBadRequest(Context, "The value must be a whole number.");
                return;
            }
            if (Action == "change")
            {
                m_oController.ChangeValue(TheValue);
            }
            else
            {
                m_oController.SetValue(TheValue);
            }
        }
    }
}
