namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// The base of every value option: raises ValueChanged when its value changes.
    /// </summary>
    public abstract class BaseOptionValue : IBaseOptionStructure
    {
        public delegate void ValueChangedEventHandler(BaseOptionValue sender);

        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged()
        {
            ValueChanged?.Invoke(this);
        }

        public abstract object Serialize();

        public abstract void Deserialize(object TheValue);
    }
}
