namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Anything that can be stored as an option: an option object, an option list or a value option.
    /// Serialize gives a DictionaryStringObject (objects and lists) or an invariant string (values);
    /// Deserialize takes the same form back and changes this instance in place.
    /// </summary>
    public interface IBaseOptionStructure
    {
        object Serialize();

        void Deserialize(object TheValue);
    }
}
