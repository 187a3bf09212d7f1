namespace GALRARIX.ScoreboardComponentsGeneric
{
    public delegate void SourceGenericDataChangedEventHandler<T>(ISourceGeneric<T> sender, T NewData);

    /// <summary>
    /// A piece of scoreboard data that can be read and that reports each change.
    /// </summary>
    public interface ISourceGeneric<T>
    {
        T Data { get; }

        event SourceGenericDataChangedEventHandler<T> DataChanged;
    }
}
