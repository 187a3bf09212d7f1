using System.Globalization;
using Microsoft.Win32;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// Keeps options in the registry under ParentKey\KeyPath: one key per option object or list
    /// (named after its field), one string value per value option. A list key holds "Count" and
    /// its items as "0" to "Count - 1" (values for value options, subkeys for objects).
    /// </summary>
    public static class OptionStorageRegistry
    {
        /// <summary>
        /// Saves and loads any options under one key path.
        /// </summary>
        public class ParentKeyKeyPath
        {
            private readonly RegistryKey m_oParentKey;
            private readonly string m_KeyPath;

            public ParentKeyKeyPath(RegistryKey ParentKey, string KeyPath)
            {
                m_oParentKey = ParentKey;
                m_KeyPath = KeyPath;
            }

            /// <summary>
            /// Replaces what is stored with TheOptions, so items removed from lists disappear.
            /// </summary>
            public void SaveOptions(IBaseOptionStructure TheOptions)
            {
                m_oParentKey.DeleteSubKeyTree(m_KeyPath, false);
                using (RegistryKey TheKey = m_oParentKey.CreateSubKey(m_KeyPath))
                {
                    WriteDictionary(TheKey, (DictionaryStringObject)TheOptions.Serialize());
                }
            }

            /// <summary>
            /// Loads what is stored into TheOptions; whatever is not stored keeps its value.
            /// </summary>
            public void LoadOptions(IBaseOptionStructure TheOptions)
            {
                using (RegistryKey TheKey = m_oParentKey.OpenSubKey(m_KeyPath))
                {
                    if (TheKey != null)
                    {
                        TheOptions.Deserialize(ReadDictionary(TheKey));
                    }
                }
            }

            private static void WriteDictionary(RegistryKey TheKey, DictionaryStringObject TheValue)
            {
                foreach (var ThisEntry in TheValue)
                {
                    if (ThisEntry.Value is DictionaryStringObject ThisDictionary)
                    {
                        using (RegistryKey ThisSubKey = TheKey.CreateSubKey(ThisEntry.Key))
                        {
                            WriteDictionary(ThisSubKey, ThisDictionary);
                        }
                    }
                    else
                    {
                        TheKey.SetValue(ThisEntry.Key, System.Convert.ToString(ThisEntry.Value, CultureInfo.InvariantCulture) ?? "", RegistryValueKind.String);
                    }
                }
            }

            private static DictionaryStringObject ReadDictionary(RegistryKey TheKey)
            {
                var TheValue = new DictionaryStringObject();
                foreach (string ThisName in TheKey.GetValueNames())
                {
                    TheValue[ThisName] = System.Convert.ToString(TheKey.GetValue(ThisName), CultureInfo.InvariantCulture);
                }
                foreach (string ThisName in TheKey.GetSubKeyNames())
                {
                    using (RegistryKey ThisSubKey = TheKey.OpenSubKey(ThisName))
                    {
                        TheValue[ThisName] = ReadDictionary(ThisSubKey);
                    }
                }
                return TheValue;
            }
        }

        /// <summary>
        /// Saves and loads one options object under one key path.
        /// </summary>
        public class ParentKeyKeyPathOptions : ParentKeyKeyPath
        {
            private readonly IBaseOptionStructure m_oOptions;

            public ParentKeyKeyPathOptions(RegistryKey ParentKey, string KeyPath, IBaseOptionStructure Options) : base(ParentKey, KeyPath)
            {
                m_oOptions = Options;
            }

            public void Load()
            {
                LoadOptions(m_oOptions);
            }

            public void Save()
            {
                SaveOptions(m_oOptions);
            }
        }
    }
}
