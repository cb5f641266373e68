using System;
using System.Drawing;
using System.Globalization;
using com.mivenia.family.businessobjects.interfaces;

namespace com.mivenia.family.businessobjects.tools
{
    /// <summary>
    /// This class represents a point within a graphic.
    /// Since this point may refer to a picture, some cut outs or movements within the picture may also
    /// affect the point. This effect is handled inside the relative point functionality.
    /// </summary>
    public class RelativePoint : IRelativePoint
    {
        private readonly bool _valid;
        private readonly double _x;
        private readonly double _y;

        public RelativePoint(double x, double y, bool valid)
        {
            _x = x;
            _y = y;
            _valid = valid;
        }

        public bool Valid
        {
            get { return _valid; }
        }

        /// <summary>
        /// Percent text such as "12.5%/40%"; invariant culture keeps the decimal point the same in
        /// every locale.
        /// </summary>
        public string Description
        {
            get
            {
                return
                    RelativeX.ToString(CultureInfo.InvariantCulture) +
                    "%/" +
                    RelativeY.ToString(CultureInfo.InvariantCulture) + "%";
            }
        }

        /// <summary>
        /// Position in percent of the picture width, so 50 means the horizontal middle.
        /// </summary>
        public double RelativeX
        {
            get { return _x; }
        }

        /// <summary>
        /// Position in percent of the picture height, measured from the top.
        /// </summary>
        public double RelativeY
        {
            get { return _y; }
        }

        /// <summary>
        /// Pixel position within the size, where the picture (width / height = imageRatio) is
        /// fitted in whole and centered; with the size's own ratio it fills the size.
        /// </summary>
        public Point ToAbsolute(Size size, double imageRatio)
        {
            double width = Math.Min(size.Width, size.Height * imageRatio);
            double height = width / imageRatio;
            return new Point((int)Math.Round((size.Width - width) / 2 + RelativeX * width / 100.0),
                             (int)Math.Round((size.Height - height) / 2 + RelativeY * height / 100.0));
        }
    }
}
