/*
 * Holds where a picture came from: the source file, the frame cut from it, a rotation angle and
 * whether it was downsized, all as plain settable properties. Describe joins these into one
 * semicolon-separated line.
 */
using System.Globalization;
using System.IO;

using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.framework.common;

namespace com.mivenia.family.businessobjects.tools
{
    public class PictureOrigin
    {
        private string _fileName;
        private IRelativeFrame _frame;
        private int _rotationAngle;
        private bool _downsized;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public IRelativeFrame Frame
        {
            get { return _frame; }
            set { _frame = value; }
        }

        public int RotationAngle
        {
            get { return _rotationAngle; }
            set { _rotationAngle = value; }
        }

        public bool Downsized
        {
            get { return _downsized; }
            set { _downsized = value; }
        }

        public string Describe
        {
            get
            {
                // The file name loses its folder and extension, the angle is formatted
                // culture-invariantly and the flag prints as True or False; a null Frame throws
                // NullReferenceException.
                return Path.GetFileNameWithoutExtension(FileName) + ";" +
                       Frame.Description + ";" +
                       RotationAngle.ToString(CultureInfo.InvariantCulture) + ";" +
                       Downsized;
            }
        }
    }
}
