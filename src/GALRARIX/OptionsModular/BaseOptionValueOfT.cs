/*
 * Holds a typed value for a value option and converts it through the subclass's string
 * conversions. ValueChanged is raised only on a real change, including changes made by
 * Deserialize.
 */
using System.Collections.Generic;
using System.Globalization;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A value option of type T, stored as an invariant string. A string that cannot be read
    /// leaves the value as it is.
    /// </summary>
    public abstract class BaseOptionValue<T> : BaseOptionValue
    {
        private T m_Value;

        protected BaseOptionValue(T DefaultValue)
        {
            m_Value = DefaultValue;
        }

        public T Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                // A value equal by ValuesEqual, which subclasses may override, changes nothing and
                // raises no event.
                if (ValuesEqual(m_Value, value))
                {
                    return;
                }
                m_Value = value;
                // Raised after the field is updated, so handlers read the new Value.
                OnValueChanged();
            }
        }

        protected virtual bool ValuesEqual(T First, T Second)
        {
            return EqualityComparer<T>.Default.Equals(First, Second);
        }

        protected abstract string ValueToString(T TheValue);

        protected abstract bool TryValueFromString(string Text, out T TheValue);

        public override object Serialize()
        {
            return ValueToString(m_Value);
        }

        public override void Deserialize(object TheValue)
        {
            T NewValue;
            // Null is skipped. Other input becomes invariant text, and a failed parse leaves the
            // value as it is.
            if (TheValue != null && TryValueFromString(System.Convert.ToString(TheValue, CultureInfo.InvariantCulture), out NewValue))
            {
                // Assigning through the property lets a differing loaded value raise ValueChanged.
                Value = NewValue;
            }
        }
    }
}
