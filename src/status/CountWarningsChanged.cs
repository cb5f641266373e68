/*
 * Handler signature receiving a number of warnings as an int.
 */
namespace com.mivenia.family.businessobjects.status
{
    public delegate void CountWarningsChanged(int count);
}
