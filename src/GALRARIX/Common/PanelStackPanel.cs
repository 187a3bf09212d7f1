namespace GALRARIX.Common
{
    /// <summary>
    /// A panel of a PanelStack (DoubleBuffered can be set from outside, as on PanelEnhanced).
    /// </summary>
    public class PanelStackPanel : PanelEnhanced
    {
    }
}
