/*
 * Describes a latitude and longitude point. The values are available as doubles, as strings for
 * display and for logging, and as integer X and Y. They can also be split into degrees, minutes
 * and seconds, and the distance to another point can be measured.
 */
namespace com.mivenia.family.businessobjects.location
{
    public interface IGeoCoordinate
    {
        string LatitudeAsString { get; }
        string LongitudeAsString { get; }
        string LatitudeForLog { get; }
        string LongitudeForLog { get; }
        double Latitude { get; }
        double Longitude { get; }
        int X { get; }
        int Y { get; }

        int GetHashCode();

        bool Equals(object obj);

        void GetDegree(out double latitudeDegree, out double longitudeDegree);

        /// <summary>
        /// The north and east flags carry the hemisphere, so degree and minute values are unsigned.
        /// </summary>
        void GetDegreeMinute(out double latitudeDegree, out double latitudeMinute, out bool north, out double longitudeDegree, out double longitudeMinute, out bool east);

        void GetDegreeMinuteSecond(out double latitudeDegree, out double latitudeMinute, out double latitudeSecond, out bool north, out double longitudeDegree, out double longitudeMinute, out double longitudeSecond, out bool east);

        /// <summary>
        /// Takes the concrete GeoCoordinate rather than this interface, so other implementations
        /// cannot be passed as the other point.
        /// </summary>
        double DistanceInMeter(GeoCoordinate other);

        string ToString();
    }
}
