using System;

namespace GALRARIX.NetworkScoreboardComponents
{
    /// <summary>
    /// Marks a scoreboard method as an action that NetworkActionSender may send to another
    /// scoreboard.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NetworkActionAttribute : Attribute
    {
    }
}
