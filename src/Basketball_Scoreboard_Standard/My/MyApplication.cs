using System.CodeDom.Compiler;
using System.ComponentModel;

namespace Basketball_Scoreboard_Standard.My
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
    {
        public MyApplication() : base()
        {
        }
    }
}
