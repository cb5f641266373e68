/*
 * A point held as relative X and Y values, converted to an absolute Point for a given size and
 * image ratio.
 */
using System.Drawing;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelativePoint
    {
        bool Valid { get; }
        string Description { get; }
        double RelativeX { get; }
        double RelativeY { get; }
        Point ToAbsolute(Size size, double imageRatio);
    }
}
