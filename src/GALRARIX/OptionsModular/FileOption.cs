using System.Collections;
using System.Collections.Generic;

namespace GALRARIX.OptionsModular
{
    /// <summary>
    /// A file path option ("" = no file). UseFilePath is the local file to use; it is Value unless
    /// set otherwise, and setting Value clears it. ValueChanged is raised when Value or the file to
    /// use changes. Only Value is stored.
    /// </summary>
    public abstract class FileOption : BaseOptionValue<string>
    {
        private string m_UseFilePath;

        protected FileOption(string DefaultValue) : base(DefaultValue)
        {
        }

        public string UseFilePath
        {
            get
            {
                return m_UseFilePath ?? Value;
            }
            set
            {
                string OldUseFilePath = UseFilePath;
                m_UseFilePath = value;
                if (UseFilePath != OldUseFilePath)
                {
                    base.OnValueChanged();
                }
            }
        }

        /// <summary>
        /// A new Value drops the file to use that was set for the old one.
        /// </summary>
        protected override void OnValueChanged()
        {
            m_UseFilePath = null;
            base.OnValueChanged();
        }

        protected override string ValueToString(string TheValue)
        {
            return TheValue ?? "";
        }

        protected override bool TryValueFromString(string Text, out string TheValue)
        {
            TheValue = Text;
            return true;
        }

        /// <summary>
        /// Every file option in TheOptions, through nested objects and lists.
        /// </summary>
        public static List<FileOption> GetFilesFromOptionsStructure(IBaseOptionStructure TheOptions)
        {
            var TheFiles = new List<FileOption>();
            AddFiles(TheOptions, TheFiles);
            return TheFiles;
        }

        private static void AddFiles(IBaseOptionStructure TheOptions, List<FileOption> TheFiles)
        {
            if (TheOptions is FileOption TheFile)
            {
                TheFiles.Add(TheFile);
            }
            else if (TheOptions is BaseOptionObject TheObject)
            {
                foreach (IBaseOptionStructure ThisChild in TheObject.GetChildOptions())
                {
                    AddFiles(ThisChild, TheFiles);
                }
            }
            else if (TheOptions is IEnumerable TheList)
            {
                foreach (IBaseOptionStructure ThisItem in TheList)
                {
                    AddFiles(ThisItem, TheFiles);
                }
            }
        }
    }
}
