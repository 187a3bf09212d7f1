namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// Sends a [NetworkAction] call to the scoreboard that owns the state. The program runs
    /// standalone, so there is never such a scoreboard: every action runs here.
    /// </summary>
    public class NetworkActionSender
    {
        /// <param name="Owner">The scoreboard whose actions are sent.</param>
        public NetworkActionSender(object Owner)
        {
        }

        /// <summary>
        /// True when the calling action was sent elsewhere and must not run here. Standalone it
        /// is always false.
        /// </summary>
        public bool SendActionForCaller(params object[] Args)
        {
            return false;
        }
    }
}
