using System.Resources;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.services.container;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.relationcheck
{
    /// <summary>
    /// Beziehungsprüfung für Personen
    /// </summary>
    internal abstract partial class RelationCheck
    {
        private readonly IPerson ego;
        private readonly IPerson related;
        /// <summary>
        /// Nothing in this class assigns it; subclasses must not assume it holds a value.
        /// </summary>
        protected readonly IResourceManager resourceManager; 

        protected RelationCheck(IPerson ego, IPerson related)
        {
            this.ego = ego;
            this.related = related;
        }

        protected IPerson Ego
        {
            get { return this.ego; }
        }

        protected IPerson Related
        {
            get { return this.related; }
        }

        /// <summary>
        /// Each subclass decides whether Ego and Related stand in its particular relationship.
        /// </summary>
        internal abstract bool IsRelation();
    }
}
