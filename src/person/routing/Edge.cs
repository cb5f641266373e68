/*
 * Represents one step of a kinship route between two persons, with its kind, its half, step and ex
 * flags, a generation distance and a degree of blood relation. A direct link derives its kind,
 * distance and degree from the start person's relative lists, while folded kinship such as uncle
 * or cousin passes in explicit values. Term picks a description by kind and the target's gender
 * and adds one prefix; Genitive inflects that term so edges can be chained.
 */
using System;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.family.businessobjects.person.routing.descriptions;

namespace com.mivenia.family.businessobjects.person.routing
{
    /// <summary>
    /// Eine Route zwischen zwei Personen.
    /// </summary>
    internal class Edge
    {
        private readonly TypeOfEdge type;
        private readonly RelationAttributes attributes;
        /// <summary>
        /// Generations between the two persons: 1 for parent and child links, 0 for siblings,
        /// partners and friends, and the generation gap for a folded uncle or nephew.
        /// </summary>
        private readonly int distance;
        /// <summary>
        /// Any nonzero value marks a blood relation; for folded kinship it also carries the degree
        /// that is handed to the description.
        /// </summary>
        private readonly int consanguinity;
        private readonly IPersonRouting from;
        private readonly IPersonRouting to;

        /// <summary>
        /// A folded kinship keeps its degree in the consanguinity: 0 for none, 2 for "Cousin 2. Grades".
        /// </summary>
        public Edge(TypeOfEdge type, RelationAttributes attributes, int distance, int consanguinity, IPersonRouting from, IPersonRouting to)
        {
            this.type = type;
            this.attributes = attributes;
            this.distance = distance;
            this.consanguinity = consanguinity;
            this.from = from;
            this.to = to;
        }

        /// <summary>
        /// A direct link: its kind comes from the list of the start person that holds the target,
        /// step and half from the attributes; the degree of a blood link is 1.
        /// </summary>
        public Edge(IPersonRouting from, IPersonRouting to, RelationAttributes attributes)
        {
            this.from = from;
            this.to = to;
            this.attributes = attributes;
            // The lists are tried in the order parents, children, siblings, partners, so a target
            // found in several lists takes the first matching kind, and a target found in none
            // becomes a friend. For siblings, step takes precedence over half.
            this.type = from.Parents.ContainsKey(to) ? (attributes.IsStep ? TypeOfEdge.StepParent : TypeOfEdge.Parent)
                : from.Children.ContainsKey(to) ? (attributes.IsStep ? TypeOfEdge.StepChild : TypeOfEdge.Child)
                : from.Siblings.ContainsKey(to) ? (attributes.IsStep ? TypeOfEdge.StepSibling : attributes.IsHalf ? TypeOfEdge.HalfSibling : TypeOfEdge.Sibling)
                : from.Partners.ContainsKey(to) ? TypeOfEdge.Partner : TypeOfEdge.Friend;
            // Step parents and step children count as one generation, just like blood parents and
            // children.
            this.distance = this.type == TypeOfEdge.Parent || this.type == TypeOfEdge.Child || this.type == TypeOfEdge.StepParent || this.type == TypeOfEdge.StepChild ? 1 : 0;
            // Step links are never consanguine, while a half sibling has degree 1.
            this.consanguinity = this.type == TypeOfEdge.Parent || this.type == TypeOfEdge.Child || this.type == TypeOfEdge.Sibling || this.type == TypeOfEdge.HalfSibling ? 1 : 0;
        }

        /// <summary>
        /// Art der Beziehung.
        /// </summary>
        public TypeOfEdge Type 
        {
            get { return this.type; }
        }

        /// <summary>
        /// Die Startperson der Route
        /// </summary>
        public IPersonRouting FromPerson
        {
            get { return this.from; }
        }

        /// <summary>
        /// Ziel-Person der Route
        /// </summary>
        public IPersonRouting ToPerson
        {
            get { return this.to; }
        }

        /// <summary>
        /// Attribute der Beziehung.
        /// </summary>
        public RelationAttributes Attributes
        {
            get { return this.attributes; }
        }

        /// <summary>
        /// Entfernung zwischen den Personen in Generationen. 
        /// </summary>
        public int Distance
        {
            get { return this.distance; }
        }

        /// <summary>
        /// Inwieweit besteht Blutsverwandschaft?
        /// </summary>
        public bool Consanguine
        {
            get { return this.consanguinity != 0; }
        }

        /// <summary>
        /// Bezeichnung der Zielperson aus Sicht der Startperson, mit Halb-, Stief- oder Ex-.
        /// </summary>
        public string Term
        {
            get
            {
                string term = this.Description().GetDescription();
                // Only the first letter is lowered so the term can follow Halb or Stief; the term
                // must not be empty, or term[0] throws.
                string lower = char.ToLowerInvariant(term[0]) + term.Substring(1);
                // Only one prefix is applied, tested in the order Ex, half, step; Ex- keeps the
                // term's capital letter.
                return this.attributes.IsEx ? "Ex-" + term : this.attributes.IsHalf ? "Halb" + lower : this.attributes.IsStep ? "Stief" + lower : term;
            }
        }

        /// <summary>
        /// Die Bezeichnung im Genitiv, als Glied einer Kette: "der Mutter", "des Bruders", "des Neffen".
        /// </summary>
        public string Genitive
        {
            get
            {
                string term = this.Term;
                // end marks the end of the first word, so only that word receives the genitive
                // ending.
                int end = term.IndexOf(' ') < 0 ? term.Length : term.IndexOf(' ');
                // Female targets get "der" with the term unchanged, terms containing a slash get
                // "von", and all others get "des" plus n after a trailing e, else s: Neffe becomes
                // "des Neffen" and Bruder becomes "des Bruders".
                return this.IsFemale ? "der " + term : term.Contains('/') ? "von " + term : "des " + term.Insert(end, term[end - 1] == 'e' ? "n" : "s");
            }
        }

        private bool IsUnknown
        {
            // Only targets that also expose person data can count as unknown; all others fall back
            // to IsMale.
            get { return this.to is IPersonData data && data.Geschlecht == Gender.Unknown; }
        }

        private bool IsMale
        {
            get { return this.to.IsMale && !this.IsUnknown; }
        }

        private bool IsFemale
        {
            // For an unknown gender both IsMale and IsFemale are false, so the description
            // receives two false flags.
            get { return !this.to.IsMale && !this.IsUnknown; }
        }

        private ITypeDescription Description()
        {
            bool male = this.IsMale, female = this.IsFemale;
            switch (this.type)
            {
                case TypeOfEdge.Parent:
                case TypeOfEdge.StepParent:
                    return new ParentDescription(male, female, this.distance);
                case TypeOfEdge.Child:
                case TypeOfEdge.StepChild:
                    return new ChildDescription(male, female, this.distance);
                case TypeOfEdge.Partner:
                    return new PartnerDescription(male, female);
                case TypeOfEdge.ParentInLaw:
                    return new ParentInLawDescription(male, female);
                case TypeOfEdge.ChildInLaw:
                    return new ChildInLawDescription(male, female);
                case TypeOfEdge.SiblingInLaw:
                    return new SiblingInLawDescription(male, female);
                case TypeOfEdge.SchwippSchwager:
                    return new SchwippSchwagerDescription(male, female);
                case TypeOfEdge.Uncle:
                    // The uncle and nephew descriptions receive both the generation gap and the
                    // degree, while the cousin description receives only the degree.
                    return new UncleDescription(male, female, this.distance, this.consanguinity);
                case TypeOfEdge.Nephew:
                    return new NephewDescription(male, female, this.distance, this.consanguinity);
                case TypeOfEdge.Cousin:
                    return new CousinDescription(male, female, this.consanguinity);
                case TypeOfEdge.Friend:
                    return new FriendDescription(male, female);
                default:
                    // Sibling, half sibling, step sibling and any other kind not listed above all
                    // fall through to the sibling description.
                    return new SiblingDescription(male, female);
            }
        }
    }
}
