namespace com.mivenia.family.businessobjects.person.verwandschaft
{
    /// <summary>
    /// A relation text in short and detailed form, plus whether the relation is by blood. The
    /// values cannot be changed from outside once set.
    /// </summary>
    public class RelationDescription
    {
        private string _short;
        private string _detailed;
        private bool _consanguine;

        public string Short
        {
            get
            {
                return _short;
            }

            private set
            {
                _short = value;
            }
        }

        public string Detailed
        {
            get
            {
                return _detailed;
            }

            private set
            {
                _detailed = value;
            }
        }

        public bool Consanguine
        {
            get
            {
                return _consanguine;
            }

            private set
            {
                _consanguine = value;
            }
        }
    }
}
