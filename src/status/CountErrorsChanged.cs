/*
 * Handler signature receiving a number of errors as an int.
 */
namespace com.mivenia.family.businessobjects.status
{
    public delegate void CountErrorsChanged(int count);
}
