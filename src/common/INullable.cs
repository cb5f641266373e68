/*
 * Lets an object report IsNotNull; the person assertions return it from HasToAssert.
 */
namespace com.mivenia.family.businessobjects.common
{
    public interface INullable
    {
        bool IsNotNull { get; }
    }
}
