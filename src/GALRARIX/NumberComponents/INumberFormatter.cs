namespace GALRARIX.NumberComponents
{
    /// <summary>
    /// Turns a number into the text the scoreboard shows.
    /// </summary>
    public interface INumberFormatter
    {
        string FormatNumber(long TheValue);
    }
}
