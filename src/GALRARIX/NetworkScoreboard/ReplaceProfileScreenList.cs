/*
 * Screens for ReplaceCurrentProfile, added to the profile in list order.
 */
using System.Collections.Generic;

namespace GALRARIX.NetworkScoreboard
{
    public class ReplaceProfileScreenList : List<ReplaceProfileScreen>
    {
    }
}
