/*
 * The zodiac signs in order from Aries to Pisces, with Unknown as the default value 0.
 */
namespace com.mivenia.family.businessobjects.person.enums
{
    public enum StarSign
    {
        Unknown,
        Aries,
        Taurus,
        Gemini,
        Cancer,
        Leo,
        Virgo,
        Libra,
        Scorpio,
        Sagittarius,
        Capricorn,
        Aquarius,
        Pisces
    }
}
