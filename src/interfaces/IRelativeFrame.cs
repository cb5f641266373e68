/*
 * A rectangle given by two relative points; it can be checked for validity and scaled into an
 * absolute Rectangle for a given Size.
 */
using System.Drawing;

namespace com.mivenia.family.businessobjects.interfaces
{
    public interface IRelativeFrame
    {
        bool Valid { get; }
        bool IsFull { get; }

        string Description { get; }
        IRelativePoint TopLeft { get; }
        IRelativePoint BottomRight { get; }

        Rectangle ToRectangle(Size scaleTo);
    }
}
