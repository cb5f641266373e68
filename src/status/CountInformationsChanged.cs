/*
 * Handler signature receiving a number of information messages as an int.
 */
namespace com.mivenia.family.businessobjects.status
{
    public delegate void CountInformationsChanged(int count);
}
