/*
 * A found relation with short and detailed text, a blood-relation flag, and a Shorten step that
 * returns another IRelation.
 */
namespace com.mivenia.family.businessobjects.person.interfaces
{
    public interface IRelation
    {
        string Short { get; }

        string Detailed { get; }

        bool Consanguine { get; }

        IRelation Shorten();
    }
}
