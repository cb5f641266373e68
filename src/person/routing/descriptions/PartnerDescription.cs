using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.interfaces;

namespace com.mivenia.family.businessobjects.person.routing.descriptions
{
    internal partial class PartnerDescription : ITypeDescription
    {
        /// <summary>
        /// Both flags false leaves the partner description gender neutral.
        /// </summary>
        private readonly bool isMale;
        private readonly bool isFemale;

        public string GetDescription()
        {
            throw new System.NotImplementedException();
        }
    }
}
