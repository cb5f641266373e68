/*
 * Describes an image tied to a place: an id, title, description, coordinate, thumbnail path and
 * ranking. It also keeps keyword, category, location-name and pictured-person lists. The lists are
 * created empty in the constructor and are exposed only as enumerations, so callers cannot add to
 * them through these properties. The image itself is fetched through RetrieveImageDelegate, which
 * maps the numeric ImageId to a string.
 */
using System.Collections.Generic;
using com.mivenia.family.businessobjects.location;


namespace com.mivenia.family.businessobjects.image
{

	public class LocatedImage
	{
	    private readonly List<string> mKeywords;
	    private readonly List<string> mCategories;
	    private readonly List<string> mLocationNames;
	    private readonly List<PersonName> mPicturedPersonNames;
	    string mId;

	    uint mImageId;
	    string mTitle;
	    string mDescription;
	    GeoCoordinate mCoordinate;
	    string mImagePath;
	    GetImageDelegate mGetImageDelegate;
	    string mThumbnailPath;
	    int mRanking;

	    /// <summary>
	    /// All four lists exist from construction, so the enumerating properties never meet null.
	    /// </summary>
	    public LocatedImage()
	    {
	        mKeywords = new List<string>();
	        mCategories = new List<string>();
	        mLocationNames = new List<string>();
	        mPicturedPersonNames = new List<PersonName>();
	    }

		#region Properties
	    public GetImageDelegate RetrieveImageDelegate
	    {
	        get { return mGetImageDelegate; }
	        set { mGetImageDelegate = value; }
	    }

	    public IEnumerable<string> Keywords
	    {
	        get
	        {
	            // Yielding item by item hides the list itself, so callers cannot cast the result
	            // back to List and change it; changing the list during enumeration makes the
	            // enumerator throw.
	            foreach (var keyword in mKeywords)
	                yield return keyword;
	        }
	    }

	    public IEnumerable<string> Categories
	    {
	        get
	        {
	            foreach (var category in mCategories)
	                yield return category;
	        }
	    }

	    public IEnumerable<string> LocationNames
	    {
	        get
	        {
	            foreach (var locationName in mLocationNames)
	                yield return locationName;
	        }
	    }

	    public IEnumerable<PersonName> PicturedPersonNames
	    {
	        get
	        {
	            foreach (var personName in mPicturedPersonNames)
	                yield return personName;
	        }
	    }

	    /// <summary>
	    /// Id is a string and is separate from the numeric ImageId that RetrieveImageDelegate
	    /// takes.
	    /// </summary>
	    public string Id { get { return mId; } set { mId = value; } }
	    public uint ImageId
	    {
	        get { return mImageId; }
	        set { mImageId = value; }
	    }
	    public string Title { get { return mTitle; } set { mTitle = value; } }
	    public string Description { get { return mDescription; } set { mDescription = value; } }
	    public GeoCoordinate Coordinate { get { return mCoordinate; } set { mCoordinate = value; } }
	    public string ThumbnailPath { get { return mThumbnailPath; } set { mThumbnailPath = value; } }

	    /// <summary>
	    /// Read-only from outside; nothing assigns it.
	    /// </summary>
	    public string ImagePath { get { return mImagePath; } }

	    public int Ranking { get { return mRanking; } set { mRanking = value; } }

		#endregion


	    #region Nested type: GetImageDelegate

	    /// <summary>
	    /// Takes the numeric image id and returns a string for that image.
	    /// </summary>
	    public delegate string GetImageDelegate(uint imageId);

		#endregion
	}
}
