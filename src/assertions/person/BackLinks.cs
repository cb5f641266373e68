/*
 * Checks that each relation a person records is mirrored on the relative's side. Assert walks the
 * mother and father ids, the partnerships, the children and the friends, and hands each one's id,
 * expected role and label to AssertLink. AssertLink finds the relative by id among the relatives
 * of the person's Relationships and then among Freunde. It asks the relative the reverse question
 * for that role. It adds an error message when the relative is not found or does not link back.
 */
using System.Linq;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.assertions.person
{
    public partial class BackLinks : Assertion<IPerson>
    {
        private readonly Person.RelationEngine relationEngine;
        /// <summary>
        /// Holds the label of the child being checked and is set again before each AssertLink call
        /// in the child loop.
        /// </summary>
        private string description;

        /// <summary>
        /// The Severity fixed here, Error, is the value AssertLink passes on to AddMessage.
        /// </summary>
        public BackLinks()
            : base(Assertions.BackLinks, ResourceManager.GetString("BackLinksDescription"), "Person", Severity.Error)
        {
        }

        public override void Assert(IPerson objectToAssert)
        {
            Person person;

            // A DummyPerson is assigned to the same Person variable, so it runs through exactly
            // the same checks as a Person.
            if (objectToAssert is DummyPerson)
            {
                person = objectToAssert as DummyPerson;
            }
            else
            {
                person = objectToAssert as Person;
            }

            // Guid.Empty means no mother or father is recorded, so no back-link is expected for
            // that side.
            if (person.MotherId != System.Guid.Empty)
            {
                AssertLink(person, person.MotherId, RoleOfRelationship.Occupant, "mother");
            }

            if (person.FatherId != System.Guid.Empty)
            {
                AssertLink(person, person.FatherId, RoleOfRelationship.Occupant, "father");
            }

            if (person.Partnerships != null)
            {
                foreach (var partner in person.Partnerships)
                {
                    if (partner.PartnerId != System.Guid.Empty)
                    {
                        // The partnership's Name alone is the label, without the prefix that
                        // children and friends get.
                        AssertLink(person, partner.PartnerId, RoleOfRelationship.Partner, partner.Name);
                    }
                }
            }

            if (person.Kinder != null)
            {
                foreach (Relationship child in person.Kinder)
                {
                    // Entries without a Relative are skipped, since there is no id to look up.
                    if (child.Relative != null)
                    {
                        IPerson childPerson = child.Relative;

                        // Every child is checked; a child of Unknown gender is named as "child".
                        switch (childPerson.Geschlecht)
                        {
                            case com.mivenia.family.businessobjects.person.enums.Gender.Male:
                                description = "son: " + childPerson.Name;
                                AssertLink(person, childPerson.Id, RoleOfRelationship.Child, description);
                                break;
                            case com.mivenia.family.businessobjects.person.enums.Gender.Female:
                                description = "daughter: " + childPerson.Name;
                                AssertLink(person, childPerson.Id, RoleOfRelationship.Child, description);
                                break;
                            default:
                                description = "child: " + childPerson.Name;
                                AssertLink(person, childPerson.Id, RoleOfRelationship.Child, description);
                                break;
                        }
                    }
                }
            }

            // Each friend can be found again through Freunde in AssertLink, so for friends the
            // IsFriendOf answer decides the outcome.
            if (person.Freunde.Any())
            {
                foreach (var friend in person.Freunde)
                {
                    AssertLink(person, friend.Id, RoleOfRelationship.Friend, "friend: " + friend.Name);
                }
            }
        }

        protected override bool HasToAssert(IPerson objectToAssert)
        {
            return objectToAssert.IsNotNull;
        }

        /// <summary>
        /// Messages are already complete when AssertLink builds them, so they are returned
        /// unchanged.
        /// </summary>
        protected override string MessageFormat(string violationDescr, IPerson objectToAssert)
        {
            return violationDescr;
        }

        /// <summary>
        /// The relative with the id must link back to the person: a parent (Occupant) with the
        /// person as its child, a child with the person as its parent, partners and friends mutually.
        /// </summary>
        private void AssertLink(Person person, System.Guid relativeId, RoleOfRelationship role, string description)
        {
            // Relationship relatives come before friends, and the first one with a matching id
            // wins; a mother found among Relationships is then asked IsParentOf with the person.
            var relative = person.Relationships.Select(r => (IPerson)r.Relative).Concat(person.Freunde)
                .FirstOrDefault(r => r.Id == relativeId);
            // For a son the role is Child, so the son is asked IsChildOf(person); a missing son
            // and a false answer each lead to one message.
            var linked = relative != null &&
                (role == RoleOfRelationship.Occupant ? relative.IsParentOf(person) :
                 role == RoleOfRelationship.Child ? relative.IsChildOf(person) :
                 role == RoleOfRelationship.Partner ? relative.IsPartnerOf(person) :
                 relative.IsFriendOf(person));
            if (!linked)
            {
                // The text reads like X: no back-link from daughter: Y, where X is the person's
                // Name and the rest is the label passed in.
                AddMessage(person, person.Name + ": no back-link from " + description, Severity);
            }
        }
    }
}
