/*
 * Lists the values an IImageProvider reports as its Silhouette. The numbers are explicit from 0 to
 * 23 and not grouped in order (GirlUnknown is 6 but BoyUnknown is 9), so no code should compute
 * one member from another.
 */
namespace com.mivenia.family.businessobjects.enumerations
{
    public enum Silhouette
    {
        None = 0,
        NoLocation = 1,
        NoEvent = 2,
        NoPerson = 3,
        Boy = 4,
        BoyDead = 5,
        GirlUnknown = 6,
        Girl = 7,
        GirlDead = 8,
        BoyUnknown = 9,
        Male = 10,
        MaleDead = 11,
        MaleUnknown = 12,
        Female = 13,
        FemaleDead = 14,
        FemaleUnknown = 15,
        MaleSenior = 16,
        MaleSeniorDead = 17,
        MaleSeniorUnknown = 18,
        FemaleSenior = 19,
        FemaleSeniorDead = 20,
        FemaleSeniorUnknown = 21,
        Child = 22,
        Grave = 23
    }
}
