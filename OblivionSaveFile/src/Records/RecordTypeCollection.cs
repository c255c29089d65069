using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile.Records
{
	[BrowserCollectionType("Oblivion.SaveFile.Records.RecordType")]
	public class RecordTypeCollection : ICollection
	{
		RecordTypeFinder m_finder;
		SortedList m_types = new SortedList();

		/// <summary>
		/// Gets specified type of record type.
		/// </summary>
		public RecordType this[byte type]
		{
			get
			{
				RecordType t = (RecordType)m_types[type];
				if (t == null)
				{
					t = m_finder[type];
					m_types.Add(type, t);
				}
				return t;
			}
		}

		/// <summary>
		/// Returns number of different types in collection.
		/// </summary>
		public int Count
		{
			get
			{
				return m_types.Count;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		protected internal RecordTypeCollection(RecordTypeFinder finder)
		{
			if (finder == null)
			{
				throw new ArgumentNullException("finder");
			}

			m_finder = finder;
		}

		/// <summary>
		/// Reads record from stream. RecordType objects generate records by using their virtual methods.
		/// </summary>
		internal Record ReadRecord(SaveFileReader reader)
		{
			// The header has to be read first, because its type byte chooses which RecordType
			// parses the rest.
			RecordHeader header = new RecordHeader(reader);
			return this[header.Type].CreateNewRecord(header, reader);
		}

		/// <summary>
		/// Copies all RecordType objects to specified array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_types.Values.CopyTo(array, index);
		}

		/// <summary>
		/// Gets enumerator that contains RecordType objects.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_types.Values.GetEnumerator();
		}
	}
}
