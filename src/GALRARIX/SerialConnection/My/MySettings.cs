/*
 * Holds application settings through one shared, synchronized instance created when the type is
 * first used and exposed through Default.
 */
namespace GALRARIX.SerialConnection.My
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;

    [EditorBrowsable(EditorBrowsableState.Advanced), GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class MySettings : ApplicationSettingsBase
    {
        /// <summary>
        /// SettingsBase.Synchronized wraps the instance so that property access is thread-safe.
        /// Every Default call returns this same object.
        /// </summary>
        static MySettings defaultInstance = ((MySettings)(SettingsBase.Synchronized(new MySettings())));

        [DebuggerNonUserCode]
        public MySettings()
        {
        }

        public static MySettings Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }
}
