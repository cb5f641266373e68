/*
 * German strings, one per rule, covering minimum and maximum ages, age gaps between siblings and
 * between partners, a limit on children, and persons lacking relations, image, gender, birth or
 * death date, plus event dates.
 */
namespace com.mivenia.family.businessobjects.rules
{
    public static class Rules
    {
        /// <summary>
        /// Being const, each value is copied into every caller's code at compile time, so a changed
        /// value reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const string MinimumAgeMarriage = "Mindestalter zur Ehe";
        public const string MinimumAgeParentship = "Mindestalter Eltern";
        public const string MinimumAgePartnership = "Mindestalter Partnerschaft";
        public const string MaximumAgeFather = "Hoechstalter Vater";
        public const string MaximumAgeMother = "Hoechstalter Mutter";
        public const string MaximumAgePersonAlive = "Hoechstalter lebende Person";
        public const string MaximumAgeDeltaSiblings = "Altersdifferenz zwischen Geschwistern";
        public const string MaximumAgeDeltaPartners = "Altersdifferenz zwischen Partnern";
        public const string PersonWithoutRelations = "Person ohne Beziehungen";
        public const string MaximumNumberOfChildren = "Maximale Anzahl Kinder";
        public const string PersonWithoutImage = "Bild zur Person";
        public const string PersonWithoutGender = "Geschlecht zur Person unbekannt";
        public const string PersonWithoutBirthday = "Geburtsdatum zur Person";
        public const string PersonDeadWithoutDate = "Sterbedatum zur toten Person";
        public const string EventDateInFuture = "Datumsangabe zur Person in Zukunft";
        public const string EventWithoutDate = "Ereignis ohne Datum";
    }
}
