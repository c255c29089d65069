using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// A group record: a 4-character type string, a 32-bit size, 12 flag bytes, then `size` bytes
	/// of subrecords.
	/// </summary>
	public class GroupRecord
	{
		/// <summary>
		/// How many bytes typeString is in file.
		/// </summary>
		public const int TypeStringLength = 4;
		/// <summary>
		/// How many bytes parseFlags is in file.
		/// </summary>
		public const int ParseFlagsLength = 12;
		string m_typeString;
		byte [] m_parseFlags;
		byte [] m_subrecords;

		/// <summary>
		/// Four alphanumeric characters describing the type of record this is.
		/// </summary>
		[Browsable(true)]
		[Description("Four alphanumeric characters describing the type of record this is.")]
		public string TypeString
		{
			get
			{
				return m_typeString;
			}
		}

		/// <summary>
		/// Field of flags likely denotes that peculiar actions need to be taken during an otherwise quick parse of the file by Bethesda's tools (IE, special initialization procedures while the game first loads).
		/// </summary>
		[Browsable(true)]
		[Description("Field of flags likely denotes that peculiar actions need to be taken during an otherwise quick parse of the file by Bethesda's tools (IE, special initialization procedures while the game first loads).")]
		public byte [] ParseFlags
		{
			get
			{
				return m_parseFlags;
			}
		}

		/// <summary>
		/// Subrecords
		/// </summary>
		[Browsable(true)]
		[Description("Subrecords")]
		public byte [] Subrecords
		{
			get
			{
				return m_subrecords;
			}
		}

		protected GroupRecord(string typeString, byte [] parseFlags, byte [] subRecords)
		{
			// Only the type string length is checked here. The subrecords array is not checked.
			if (typeString.Length != TypeStringLength)
			{
				throw new ArgumentException(SR.GroupRecordTypeStringLength);
			}
			if (parseFlags.Length != ParseFlagsLength)
			{
				throw new ArgumentException(SR.ParseFlagsLengthInvalid);
			}

			m_typeString = typeString;
			m_parseFlags = parseFlags;
			m_subrecords = subRecords;
		}

		protected internal GroupRecord(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			m_typeString = reader.ReadString(TypeStringLength);
			// The size counts only the subrecord bytes that come after the flags. It is read
			// unsigned and rejected above Int32.MaxValue because ReadBytes takes an int.
			long size = reader.ReadUInt32();
			if (size > Int32.MaxValue)
			{
				throw new InvalidStreamException(SR.OversizedGroupRecord);
			}
			// The flags come between the size and the subrecords in the file, so this read must
			// stay in this position.
			m_parseFlags = reader.ReadBytes(ParseFlagsLength);
			m_subrecords = reader.ReadBytes((int) size);
		}
	}
}
