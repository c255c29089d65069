/*
 * Holds the part common to every save-file record. Its id comes from an already read RecordHeader
 * and its type from the owning RecordType. The constructor then reads change flags, one unknown
 * byte and a data length from the reader, in that order.
 */
using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	public class Record
	{
		RecordType m_type;
		RecordHeader m_header;
		long m_changeFlags;
		byte m_unknown2;
		int m_length;

		[BrowserValueFormat("X8")]
		[Description( "Records's Id. This should be unique for each record - also it should be same for same object in different files.")]
		[Browsable(true)]
		public long Id
		{
			get
			{
				// The id is not stored separately, so a record always reports its header's id.
				return m_header.Id;
			}
		}

		[Description("Record's type.")]
		[Browsable(true)]
		public RecordType Type
		{
			get
			{
				return m_type;
			}
		}

		/// <summary>
		/// Change flags value.
		/// </summary>
		protected long ChangeFlagsValue
		{
			get
			{
				return m_changeFlags;
			}
		}

		/// <summary>
		/// Currently unknown - allways 125.
		/// </summary>
		[Description("Currently unknown - allways 125.")]
		[Browsable(true)]
		public byte Unknown2
		{
			get
			{
				return m_unknown2;
			}
		}

		/// <summary>
		/// Record's data length.
		/// </summary>
		[Description("Record's data length.")]
		[Browsable(true)]
		public int Length
		{
			get
			{
				return m_length;
			}
		}

		protected Record()
		{}

		protected internal Record(RecordType type, RecordHeader header, SaveFileReader reader)
		{
			if (header == null)
			{
				throw new ArgumentNullException("header");
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			m_type = type;
			m_header = header;
			m_changeFlags = reader.ReadUInt32();
			m_unknown2 = reader.ReadByte();
			// The length is read as an unsigned 16-bit value, so it ranges from 0 to 65535. The
			// constructor reads nothing past this field.
			m_length = reader.ReadUInt16();
		}
	}
}
