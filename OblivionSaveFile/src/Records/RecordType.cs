using System;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile.Records
{
	[BrowserCollectionType("Oblivion.SaveFile.Records.GenericRecord")]
	public class RecordType : RecordCollection
	{
		byte m_type;

		public byte Type
		{
			get
			{
				return m_type;
			}
		}

		[BrowserNameProperty]
		public virtual string Name
		{
			get
			{
				return SR.UnknownRecordType(m_type);
			}
		}

		protected internal RecordType(byte type)
		{
			m_type = type;
		}

		/// <summary>
		/// Crates record of this type from header and reads data from reader. Newly created object is added to this collection.
		/// This is called by record collections from RecordTypeFinder.
		/// </summary>
		/// <param name="header">Record's header.</param>
		/// <param name="reader">Reader reading save file. Position must be before record.</param>
		/// <returns>Newly created record object.</returns>
		protected internal virtual Record CreateNewRecord(RecordHeader header, SaveFileReader reader)
		{
			if (header == null)
			{
				throw new ArgumentNullException("header");
			}
			if (header.Type != Type)
			{
				throw new ArgumentException();
			}
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
			Record record = ReadRecord(header, reader);
			Add(record);
			return record;
		}

		/// <summary>
		/// The override point that lets derived types parse their own record layout.
		/// </summary>
		protected virtual Record ReadRecord(RecordHeader header, SaveFileReader reader)
		{
			return new GenericRecord(this, header, reader);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
