/*
 * Gives the mean of summed latitudes and longitudes by dividing each sum by a count; with a count
 * of zero, double division yields NaN or infinity rather than throwing.
 */
namespace com.mivenia.family.businessobjects.location
{

	public class AverageCoordinate
	{
		double _latitude;
		double _longitude;
		double _count;

		#region Properties

	    public GeoCoordinate Average
	    {
	        get { return new GeoCoordinate(_latitude / _count, _longitude / _count); }
	    }

		#endregion
	}

}
