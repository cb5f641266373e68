namespace com.mivenia.family.businessobjects.assertions
{
    /// <summary>
    /// Generic contract for a named plausibility check run against one object.
    /// </summary>
    public interface IAssertion<T> where T : class
    {
        string Name { get; }
        /// <summary>
        /// Reports findings rather than throwing.
        /// </summary>
        void Assert(T objectToAssert);
    }
}
