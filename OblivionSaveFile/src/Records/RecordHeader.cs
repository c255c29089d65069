/*
 * Reads the short prefix of each record: a 32-bit unsigned id, then a one-byte type code.
 * RecordTypeCollection uses that code to pick the RecordType that builds the rest of the record.
 */
using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	public class RecordHeader
	{
		long m_id;
		byte m_type;

		[Browsable(true)]
		[Description("Records's id")]
		public long Id 
		{
			get
			{
				return m_id;
			}
		}

		[Description("Records's type")]
		[Browsable(true)]
		public byte Type
		{
			get
			{
				return m_type;
			}
		}

		protected RecordHeader(long id, byte type)
		{
			m_id = id;
			m_type = type;
		}

		protected internal RecordHeader(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			m_id = reader.ReadUInt32();
			m_type = reader.ReadByte();
		}
	}
}
