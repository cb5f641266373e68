/*
 * The data side of a person: name parts, gender, living state and age, parents, relationship lists
 * by kind, friends, events with birth and death, a GEDCOM id, the last change, notes and
 * education. It extends IImageProvider and ISerializable.
 */
using com.mivenia.family.businessobjects.common;
using com.mivenia.family.businessobjects.interfaces;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person.enums;
using com.mivenia.family.businessobjects.person.ereignis;
using System;
using System.Collections.Generic;
using com.mivenia.family.businessobjects.person.verwandschaft;
using com.mivenia.family.businessobjects.person.verwandschaft.partner;

namespace com.mivenia.family.businessobjects.person.interfaces
{
    public interface IPersonData : IImageProvider, ISerializable
    {
        string NamensVorsatz { get; set; }

        string Rufname { get; set; }
        string ExpliziterRufname { get; }

        string WeitereVornamen { get; }

        string Spitzname { get; set; }

        string Nachname { get; set; }

        string Vornamen { get; set; }

        string NamensZusatz { get; set; }

        /// <summary>
        /// Each of the person assertions starts its messages with this Name.
        /// </summary>
        string Name { get; }
        string Geburtsname { get; set; }

        List<string> ListeVornamen { get; }

        Gender Geschlecht { get; set; }

        bool? Lebt { get; set; }
        /// <summary>
        /// MaximumReasonableAge skips anyone whose IstVerstorben is true; Lebt, beside it, is a
        /// nullable bool.
        /// </summary>
        bool IstVerstorben { get; set; }
        /// <summary>
        /// May be null; MaximumReasonableAge then checks only the years counted from Birth.
        /// </summary>
        int? Age { get; }

        string KinderAngabe { get; }

        string GeschwisterAngabe { get; }

        string LebensDaten { get; }

        string Altersangabe { get; }

        string GrundUnbekanntesAlter { get; }

        IPerson BiologicalMother { get; }
        string BiologicalMotherDescription { get; }

        IPerson BiologicalFather { get; }
        string BiologicalFatherDescription { get; }

        List<Relationship> Eltern { get; }

        List<Relationship> Muetter { get; }

        List<Relationship> Vaeter { get; }

        /// <summary>
        /// BackLinks looks a relative up by id among the Relative of these entries first, then
        /// among Freunde.
        /// </summary>
        IEnumerable<Relationship> Relationships { get; }

        List<Relationship> DirekteVerwandte { get; }

        List<Relationship> NaheVerwandte { get; }

        List<Relationship> Vorfahren { get; }
        List<Relationship> VorfahrenVaeterlicherseits { get; }
        List<Relationship> VorfahrenMuetterlicherseits { get; }

        List<PartnerRelationship> Partner { get; }

        List<Relationship> AllSiblings { get; }

        List<Relationship> Kinder { get; }

        List<Relationship> Nachkommen { get; }

        /// <summary>
        /// Holds IPerson values directly, not Relationship entries as the other lists do.
        /// </summary>
        List<IPerson> Freunde { get; }

        #region Person events

        /// <summary>
        /// MarriageTooYoung and PartnershipTooYoung filter this with OfType to reach Marriage and
        /// Partnership events.
        /// </summary>
        IEnumerable<PersonEvent> PersonEvents { get; }

        string OccupationOne { get; set; }

        string OccupationTwo { get; set; }

        /// <summary>
        /// Both age-at-event assertions run only when this Birth event's time has a value.
        /// </summary>
        IPersonEvent Birth { get; }

        IPersonEvent Death { get; }

        #endregion

        string GedcomId { get; set; }

        DateTime? LastChange { get; set; }

        string Note { get; set; }
        void AddNote(string note);

        string EducationDegree { get; set; }

        string EducationLocation { get; set; }

        string EducationDate { get; set; }
    }
}
