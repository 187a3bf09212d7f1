// Stands in for Microsoft.VisualBasic.PowerPacks (not served by any package registry).
namespace Microsoft.VisualBasic.PowerPacks
{
    public enum FillStyle
    {
        Transparent,
        Solid
    }
}
