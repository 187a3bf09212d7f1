/*
 * An enumeration of LED types whose only value is Segments.
 */
namespace GALRARIX.LED
{
    public enum LEDTypeEnum
    {
        Segments
    }
}
