// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
using System.Drawing.Drawing2D;

namespace Microsoft.VisualBasic.PowerPacks
{
    public class OvalShape : SimpleShape
    {
        internal override GraphicsPath CreatePath()
        {
            GraphicsPath ThePath = new GraphicsPath();
            ThePath.AddEllipse(BorderLineBounds);
            return ThePath;
        }
    }
}
