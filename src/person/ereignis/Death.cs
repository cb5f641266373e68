/*
 * Describes a death as a person event that can never be deleted and that carries a cause of death.
 * Its Attributes yield every attribute of the base event first, then one "TodesUrsache" attribute
 * holding the current cause. That cause is null until a value is set.
 */
using System.Collections.Generic;
using com.mivenia.framework.common.ext;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.common.serializing;

namespace com.mivenia.family.businessobjects.person.ereignis
{
    public class Death : PersonEvent
    {
        private string _todesUrsache;

        public override bool CanBeDeleted => false;

        public string TodesUrsache
        {
            get { return _todesUrsache; }
            set { _todesUrsache = value; }
        }

        public override EventType EventType => EventType.Death;

        public override string Bemerkung { get; set; }

        public override IEnumerable<IAttribute> Attributes
        {
            get
            {
                foreach (var baseVal in base.Attributes)
                    yield return baseVal;
                var todesUrsacheAttrib = Attribute<string>("TodesUrsache");
                todesUrsacheAttrib.SetValue(TodesUrsache);
                yield return todesUrsacheAttrib;
            }
        }
    }
}
