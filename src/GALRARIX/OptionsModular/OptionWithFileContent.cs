namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Options of type T handled as one file of their own.
    /// </summary>
    public class OptionWithFileContent<T> : BaseOptionObject where T : BaseOptionObject, new()
    {
        public T Options;

        public OptionWithFileContent()
        {
            Options = new T();
        }
    }
}
