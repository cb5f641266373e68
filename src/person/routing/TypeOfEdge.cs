namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Kinds of direct link between two persons in the relation network.
    /// </summary>
    internal enum TypeOfEdge
    {
        Parent,
        Child,
        Partner,
        Sibling,
        HalfSibling,
        StepSibling,
        /// <summary>
        /// Step and in-law kinds are separate values so they are not collapsed into plain parent or
        /// sibling.
        /// </summary>
        StepParent,
        StepChild,
        ParentInLaw,
        ChildInLaw,
        SiblingInLaw,
        Friend,
        /// <summary>
        /// Kinds a shortening folds a run of edges into; they stand for no direct link.
        /// </summary>
        Uncle,
        Nephew,
        Cousin,
        SchwippSchwager
    }
}
