namespace GALRARIX.Timing
{
    public class TimeKeeper
    {
        public enum CountDirectionEnum
        {
            Up,
            Down
        }
    }
}
