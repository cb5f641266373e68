/*
 * Pairs a located image with a marker icon's path and size; all three are read-only from outside.
 */
using System.Drawing;


namespace com.mivenia.family.businessobjects.image
{
	public class MarkerImage
	{
	    private readonly LocatedImage mImage;

		#region Properties

		public string IconPath { get; private set; }

		public Size IconSize { get; private set; }

	    public LocatedImage LocatedImage
	    {
	        get { return mImage; }
	    }

		#endregion

	}

}
