/*
 * Keeps program-wide settings behind a static Instance: a root person and a program version stored
 * as an int array. For serialization it writes only a FileVersion attribute and no child nodes.
 */
using System;
using System.Collections.Generic;
using com.mivenia.framework.common.serializing;
using com.mivenia.family.businessobjects.person;
using com.mivenia.family.businessobjects.person.interfaces;


namespace com.mivenia.family.businessobjects.common
{
	/// <summary>
	/// Encapsulates general settings
	/// </summary>
	public class GeneralSettings : SerializableObject
	{
		private static GeneralSettings _instance;
		public static GeneralSettings Instance
		{ get { return _instance; } set { _instance = value; } }

		IPerson _rootPerson;

		public IPerson RootPerson
		{
			get { return _rootPerson; }
			set { _rootPerson = value; }
		}

		private int[] _fileProgramVersion;

		public ProgramVersion FileProgramVersion
		{
			// The stored int array becomes a ProgramVersion through that type's explicit
			// conversion.
			get { return (ProgramVersion)_fileProgramVersion; }
		}



		public override ObjectVersion Version { get { return Serialization.LowSwampVersion; } }

		public override IEnumerable<IAttribute> Attributes
		{
			get
			{
				// The written version is the running program's VersionArray, not the stored
				// _fileProgramVersion.
				yield return new AttributeValue<int[]>
				{
					Name = Serialization.Attribute.FileVersion,
					Value = VersionInformation.VersionArray,
				};
			}
		}


		public override IEnumerable<ISerializable> Nodes
		{
			get
			{
				// presently no nodes!
				yield break;
			}
		}

	}

}
