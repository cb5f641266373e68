/*
 * Lists the levels a location can be resolved to, from Place and Housenumber through the
 * administrative levels up to Country; Unknown has value 0.
 */
namespace com.mivenia.family.businessobjects.location
{
    public enum Granularity
    {
        Unknown,
        Place,
        Housenumber,
        Route,
        Sublocality2,
        Sublocality1,
        Locality,
        PostalCode,
        Admin5,
        Admin4,
        Admin3,
        Admin2,
        Admin1,
        Country
    }
}
