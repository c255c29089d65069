using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[BrowserCollectionType("Oblivion.SaveFile.Records.Record")]
	/// <summary>
	/// Base class for record collections.
	/// </summary>
	public class RecordCollection : ICollection
	{
		/// <summary>
		/// Keyed by record id. Unlike the globals collection, Add replaces a record that has the
		/// same id.
		/// </summary>
		Hashtable m_idToRecord = new Hashtable();

		/// <summary>
		/// Get record by id.
		/// </summary>
		public Record this[long id]
		{
			get
			{
				return ( Record ) m_idToRecord[id];
			}
		}

		/// <summary>
		/// Returns number of records in collection.
		/// </summary>
		public int Count
		{
			get
			{
				return m_idToRecord.Count;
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

		protected RecordCollection()
		{
		}

		protected void Add(Record record)
		{
			if (record == null)
			{
				throw new ArgumentNullException("record");
			}

			// Indexer assignment overwrites instead of throwing, so a duplicate id keeps the last
			// record read.
			m_idToRecord[record.Id] = record;
		}

		/// <summary>
		/// Copies records to specified array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_idToRecord.Values.CopyTo(array, index);
		}

		/// <summary>
		/// Gets enumerator that contains Record objects.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_idToRecord.Values.GetEnumerator();
		}
	}
}
