/*
 * Describes a rectangular cut-out of a picture by two corner points given in percent of the
 * picture's width and height, and maps it onto a pixel size. The frame is valid only when both
 * corners are. Full spans 0% to 100%, and IsFull tests for that span within a small tolerance.
 * ToRectangle converts each corner through its ToAbsolute method and builds the pixel rectangle
 * from the two results.
 */
using System.Drawing;
using com.mivenia.family.businessobjects.interfaces;

namespace com.mivenia.family.businessobjects.tools
{
    /// <summary>
    /// This class represents a relative frame within a picture.
    /// These information are used to copy this frame from a full picture into a
    /// cut out picture.
    /// </summary>
    public partial class RelativeFrame : IRelativeFrame
    {
        private const double Delta = 0.00001d;
        
        private readonly bool _valid;
        private readonly IRelativePoint _topLeft;
        private readonly IRelativePoint _bottomRight;

        public RelativeFrame(IRelativePoint topLeft, IRelativePoint bottomRight)
        {
            _topLeft = topLeft;
            _bottomRight = bottomRight;
            _valid = topLeft.Valid && bottomRight.Valid;
        }

        public static IRelativeFrame Full
        {
            get { return new RelativeFrame(new RelativePoint(0.0d, 0.0d, true),
                                           new RelativePoint(100.0d, 100.0d, true)); }
        }

        public bool Valid
        {
            get { return _valid; }
        }

        public bool IsFull
        {
            get {
                // Bottom-right needs only to exceed 99.999 minus Delta, so e.g. 99.9995% counts as
                // full, while top-left must be below 0.00001%.
                return (_topLeft.RelativeX < Delta) && (_topLeft.RelativeY < Delta) &&
                       (_bottomRight.RelativeX > (99.999d - Delta)) && (_bottomRight.RelativeY > (99.999d - Delta));
            }
        }

        public string Description
        {
            get
            {
                return
                    TopLeft.Description +
                    "-" +
                    BottomRight.Description;
            }
        }

        public IRelativePoint TopLeft
        {
            get { return _topLeft; }
        }

        public IRelativePoint BottomRight
        {
            get { return _bottomRight; }
        }

        /// <summary>
        /// E.g. 10%/20%-90%/80% on 200x100 pixels gives the rectangle at 20/20 of 160x60.
        /// </summary>
        public Rectangle ToRectangle(Size scaleTo)
        {
            // Passing the target's own width/height ratio makes a RelativePoint fill the whole
            // size with no centering offset: on 200x100 the ratio is 2, the fitted width is
            // min(200, 100*2) = 200 and the height is 100. A zero height gives an infinite or NaN
            // ratio.
            double ratio = (double)scaleTo.Width / scaleTo.Height;
            Point topLeft = TopLeft.ToAbsolute(scaleTo, ratio);
            Point bottomRight = BottomRight.ToAbsolute(scaleTo, ratio);
            return Rectangle.FromLTRB(topLeft.X, topLeft.Y, bottomRight.X, bottomRight.Y);
        }
    }
}
