/*
 * Screen type groups kept in argument order, which decides what type a repeated id resolves to.
 */
using System.Collections.Generic;

namespace GALRARIX.NetworkScoreboard
{
    public class ProfileScreenTypeGroupList : List<ProfileScreenTypeGroup>
    {
        public ProfileScreenTypeGroupList(params ProfileScreenTypeGroup[] Groups) : base(Groups)
        {
        }
    }
}
