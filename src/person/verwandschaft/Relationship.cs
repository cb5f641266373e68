/*
 * Records one relation from an ego person to a relative: the role, the relative and a description
 * of the relation. The description is either passed in or built from the role's nominative form
 * for the relative's gender. Read-only properties expose these and pass through values read from
 * the relative. For serialization the class reports a fixed version, writes the role and the
 * relative's id as attributes, and writes the description as its single child node; neither the
 * ego nor the relative object itself is written here.
 */
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.verwandschaft;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    /// <summary>
    /// Diese Klasse enthält die Informationen Rolle und den Verwandten.
    /// </summary>
    public class Relationship : SerializableObject
    {
        private IPerson _ego;
        private RoleOfRelationship _role;
        private Person _relative;
        private RelationDescription _relationDescription;

        public Relationship(IPerson ego, RoleOfRelationship role, IPerson relative, RelationDescription description)
        {
            _ego = ego;
            _role = role;
            // The relative must be a concrete Person; any other IPerson implementation makes this
            // cast throw InvalidCastException.
            _relative = (Person)relative;
            _relationDescription = description;
        }

        /// <summary>
        /// A direct relation: the role's name for the relative's gender describes it.
        /// </summary>
        public Relationship(IPerson ego, RoleOfRelationship role, IPerson relative)
            : this(ego, role, relative, new RelationDescription(role.Nominativ(relative.Geschlecht), role.Nominativ(relative.Geschlecht), role.Consanguine))
        {
        }

        public RoleOfRelationship Role
        {
            get { return _role; }
        }

        public string RoleAsString
        {
            get { return Roles.AsString(_role); }
        }

        public Person Relative
        {
            get { return _relative; }
        }

        public string RelativeAsString
        {
            // Shows the relative's Id when the name is null or empty.
            get { return string.IsNullOrEmpty(Relative.Name) ? Relative.Id.ToString() : Relative.Name; }
        }

        public RelationDescription RelationDescription
        {
            get { return _relationDescription; }
        }

        public string RelationDescriptionShort
        {
            get { return _relationDescription.Short; }
        }

        public bool? Alive
        {
            // Alive and Age read through to the relative on every call, so they follow later
            // changes to that Person and are null whenever its values are.
            get { return Relative.Lebt; }
        }

        public int? Age
        {
            get { return Relative.Age; }
        }
	
        public IPerson Ego
        {
            get { return _ego; }
        }

        public override ObjectVersion Version
        {
            get { return VersionProvider.RelationshipVersion1; }
        }

        /// <summary>
        /// Liefert die Attribute für die Beziehung.
        /// </summary>
        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                // The relative is stored only by its Id and the role by its value; a new array is
                // built on every read.
                return new IAttribute[]
                {
                    AttributeFactory.GetAttribute(Version, SpecialBases.RelationshipId, _role),
                    AttributeFactory.GetAttribute(Version, SpecialBases.RelativeId, _relative.Id)
                };
            }
        }

        /// <summary>
        /// Der Ego wird gesondert in <see cref="Ego"/> abgelegt.
        /// </summary>
        public override IEnumerable<ISerializable> Nodes
        {
            get
            {
                yield return RelationDescription;
            }
        }
    }
}
