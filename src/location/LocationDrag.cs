/*
 * Static holder of one private constant used as a location URI prefix.
 */
namespace com.mivenia.family.businessobjects.location
{
    public static class LocationDrag
    {
        private const string LocationUriPrefix = "http://www.mivenia.example/location/";
    }
}
