using System;
using GALRARIX.HttpConnection;

namespace GALRARIX.HttpRemote2
{
    /// <summary>
    /// A command that runs one action and takes no parameters.
    /// </summary>
    public class CommandReceiverActionExecute : CommandReceiver
    {
        private readonly Action m_oAction;

        public CommandReceiverActionExecute(HttpRemoteServer Server, string CommandName, Action TheAction) : base(Server, CommandName)
        {
            m_oAction = TheAction;
        }

        protected internal override void Execute(HttpServerContext Context)
        {
            m_oAction();
        }
    }
}
