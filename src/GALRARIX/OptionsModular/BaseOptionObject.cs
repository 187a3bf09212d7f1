using System.Collections.Generic;
using System.Reflection;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// An option object. Its children are its public instance fields whose type is an option
    /// structure, in declaration order; other public fields are neither stored nor copied.
    /// Loading and Copy change the values of the existing children in place, so holders of a child
    /// keep seeing the current values.
    /// </summary>
    public class BaseOptionObject : IBaseOptionStructure
    {
        private List<FieldInfo> GetOptionFields()
        {
            var TheFields = new List<FieldInfo>();
            foreach (FieldInfo ThisField in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(IBaseOptionStructure).IsAssignableFrom(ThisField.FieldType))
                {
                    TheFields.Add(ThisField);
                }
            }
            return TheFields;
        }

        internal List<IBaseOptionStructure> GetChildOptions()
        {
            var TheChildren = new List<IBaseOptionStructure>();
            foreach (FieldInfo ThisField in GetOptionFields())
            {
                if (ThisField.GetValue(this) is IBaseOptionStructure ThisChild)
                {
                    TheChildren.Add(ThisChild);
                }
            }
            return TheChildren;
        }

        public object Serialize()
        {
            var TheValue = new DictionaryStringObject();
            foreach (FieldInfo ThisField in GetOptionFields())
            {
                if (ThisField.GetValue(this) is IBaseOptionStructure ThisChild)
                {
                    TheValue[ThisField.Name] = ThisChild.Serialize();
                }
            }
            return TheValue;
        }

        public void Deserialize(object TheValue)
        {
            if (TheValue is DictionaryStringObject TheDictionary)
            {
                DeserializeFromDictionary(TheDictionary);
            }
        }

        /// <summary>
        /// A child whose name is missing from the dictionary keeps its current value.
        /// </summary>
        protected virtual void DeserializeFromDictionary(DictionaryStringObject TheValue)
        {
            foreach (FieldInfo ThisField in GetOptionFields())
            {
                object ChildValue;
                if (TheValue.TryGetValue(ThisField.Name, out ChildValue) && ThisField.GetValue(this) is IBaseOptionStructure ThisChild)
                {
                    ThisChild.Deserialize(ChildValue);
                }
            }
        }

        /// <summary>
        /// Takes every value from Source, keeping this object's child instances.
        /// </summary>
        public void Copy(BaseOptionObject Source)
        {
            DeserializeFromDictionary((DictionaryStringObject)Source.Serialize());
        }
    }
}
