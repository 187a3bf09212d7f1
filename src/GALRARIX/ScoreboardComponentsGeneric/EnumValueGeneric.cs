using System;

namespace GALRARIX.ScoreboardComponentsGeneric
{
    /// <summary>
    /// A single value that holds a member of an enum; it starts at the enum's zero member.
    /// </summary>
    public class EnumValueGeneric<T> : SingleValueGeneric<T> where T : struct, Enum
    {
        public EnumValueGeneric()
        {
        }

        public EnumValueGeneric(T TheValue) : base(TheValue)
        {
        }
    }
}
