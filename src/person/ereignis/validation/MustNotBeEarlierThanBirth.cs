/*
 * Holds a person fixed at construction and a static resource manager shared by all instances.
 */
using com.mivenia.family.businessobjects.person.interfaces;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.validation;

namespace com.mivenia.family.businessobjects.person.ereignis.validation
{
    public class MustNotBeEarlierThanBirth
    {
        private static readonly IResourceManager resourceManager;
        private readonly IPerson person;
    }
}
