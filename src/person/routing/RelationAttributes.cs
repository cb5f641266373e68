using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using com.mivenia.framework.common.exceptions;
using com.mivenia.framework.common.utils;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Eigenschaften einer Beziehung
    /// </summary>
    public class RelationAttributes : SerializableObject
    {
        /// <summary>
        /// These three flags have no setter; only the constructor sets them.
        /// </summary>
        private bool bHalf;
        private bool bStep;
        private bool bEx;

        public RelationAttributes()
        {
        }

        public RelationAttributes(bool half, bool step, bool ex)
        {
            this.bHalf = half;
            this.bStep = step;
            this.bEx = ex;
        }

        /// <summary>
        /// Attributes of a plain relation: not half, not step, not ex.
        /// </summary>
        public static RelationAttributes Empty
        {
            get { return new RelationAttributes(); }
        }

        /// <summary>
        /// Getter Half
        /// </summary>
        public bool IsHalf
        {
            get { return this.bHalf; }
        }

        /// <summary>
        /// Getter Step
        /// </summary>
        public bool IsStep
        {
            get { return this.bStep; }
        }

        /// <summary>
        /// Getter Ex
        /// </summary>
        public bool IsEx
        {
            get { return this.bEx; }
        }

        /// <summary>
        /// Versionsgetter
        /// </summary>
        public override ObjectVersion Version
        {
            // Version 1.0.1 is written with each serialised instance.
            get { return new ObjectVersion(1, 0, 1); }
        }

        /// <summary>
        /// Attributsgetter
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // All three flags are emitted in a fixed order, and the two trailing false
                // arguments are the same for each flag.
                yield return new Attribute<bool>("Half", this.IsHalf, false, false);
                yield return new Attribute<bool>("Step", this.IsStep, false, false);
                yield return new Attribute<bool>("Ex", this.IsEx, false, false);
            }
        }

        /// <summary>
        /// Knotengetter
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            // A relation attribute set has no child nodes.
            get { yield break; }
        }
    }
}
