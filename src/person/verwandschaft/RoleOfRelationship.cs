using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.routing;
using com.mivenia.family.businessobjects.person.verwandschaft.eltern;
using com.mivenia.family.businessobjects.person.verwandschaft.geschwister;
using com.mivenia.family.businessobjects.person.verwandschaft.kinder;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    /// <summary>
    /// Base of every kinship role. The attribute flags describe the role itself, not a particular
    /// pair of people.
    /// </summary>
    public abstract class RoleOfRelationship : SerializableObject
    {
        /// <summary>
        /// Registry of role instances, shared by all subclasses and looked up by string key.
        /// </summary>
        private static readonly Dictionary<string, RoleOfRelationship> KnownRoles = new Dictionary<string, RoleOfRelationship>();
        /// <summary>
        /// Starts as Empty rather than null, so the serialized node is always present.
        /// </summary>
        private RelationAttributes _roleAttributes = RelationAttributes.Empty;

        /// <summary>
        /// Short keys for the basic role families; each concrete role exposes its own Key.
        /// </summary>
        public const string RoleKeyChild = "CHLD";
        public const string RoleKeyParent = "PRNT";
        public const string RoleKeySibling = "SIBL";
        public const string RoleKeyPartner = "PART";
        public const string RoleKeyOther = "OTHR";

        /// <summary>
        /// The roles a back-link is checked for: a parent holds its child's parent slot.
        /// </summary>
        public static RoleOfRelationship Occupant => Eltern.Objekt;

        public static RoleOfRelationship Child => Kind.Objekt;

        public static RoleOfRelationship Partner => PartnerBase.PartnerObjekt;

        /// <summary>
        /// Friends hold no role: their link is the friend list of both persons.
        /// </summary>
        public static RoleOfRelationship Friend => null;

        public abstract string Key { get; }

        public abstract int Degree { get; }

        public abstract bool Consanguine { get; }

        public abstract bool Step { get; }

        public abstract bool Half { get; }

        public abstract bool Ex { get; }


        /// <summary>
        /// The name depends on gender, so one role object serves both male and female relatives.
        /// </summary>
        public abstract string Nominativ(Gender gender);

        public abstract string Genitiv(Gender gender);

        public RelationAttributes RoleAttributes => _roleAttributes;

        /// <summary>
        /// The registered role with this key, or null.
        /// </summary>
        public static RoleOfRelationship FromKey(string key)
        {
            RoleOfRelationship role;
            return KnownRoles.TryGetValue(key, out role) ? role : null;
        }

        /// <summary>
        /// Called by each role's constructor once its flags are set: takes the flags into the role
        /// attributes and registers the role under its key.
        /// </summary>
        protected void Register()
        {
            _roleAttributes = new RelationAttributes(Half, Step, Ex);
            KnownRoles[Key] = this;
        }

        /// <summary>
        /// The male, female or neutral form of a term; the neutral form defaults to both forms.
        /// </summary>
        protected static string ByGender(Gender gender, string male, string female, string neutral = null)
        {
            return gender == Gender.Male ? male : gender == Gender.Female ? female : neutral ?? male + "/" + female;
        }

        public override ObjectVersion Version => Serialization.LowSwampVersion;

        /// <summary>
        /// The key names the role; the registry finds it again by this key.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                yield return new Attribute<string>("Key", Key);
            }
        }

        /// <summary>
        /// The role attributes are serialized as the only child node.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                yield return RoleAttributes;
            }
        }
    }
}
