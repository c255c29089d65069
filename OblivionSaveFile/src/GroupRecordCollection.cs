using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Group records kept in file order.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.GroupRecord")]
	public class GroupRecordCollection : ICollection
	{
		ArrayList m_records;

		/// <summary>
		/// Returs number of records in collection.
		/// </summary>
		public int Count
		{
			get
			{
				return m_records.Count;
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

		public GroupRecord this[int index]
		{
			get
			{
				return ( GroupRecord ) m_records[ index ];
			}
		}

		protected GroupRecordCollection()
		{
			m_records = new ArrayList();
		}

		protected internal GroupRecordCollection(SaveFileReader reader)
		{
			// An unsigned 32-bit count, limited to Int32.MaxValue so it fits the loop counter.
			long count = reader.ReadUInt32();
			if (count > Int32.MaxValue)
			{
				throw new InvalidStreamException(SR.TooManyGroupRecords);
			}
			int intCount = (int) count;
			m_records = new ArrayList();

			for (int i = 0; i < intCount; i++)
			{
				Add(new GroupRecord(reader));
			}
		}

		/// <summary>
		/// Adds new record in collection.
		/// </summary>
		protected void Add(GroupRecord record)
		{
			if (record == null)
			{
				throw new ArgumentNullException("record");
			}

			m_records.Add(record);
		}
		
		/// <summary>
		/// Copies all records to specified array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_records.CopyTo(array, index);
		}

		/// <summary>
		/// Gets enumerator that contains GroupRecord objects.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_records.GetEnumerator();
		}
	}
}
