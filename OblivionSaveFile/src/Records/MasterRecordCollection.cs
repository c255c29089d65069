using System;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// Collection of all records in save file, grouped also by record type.
	/// </summary>
	public class MasterRecordCollection : RecordCollection
	{
		RecordTypeCollection m_recordTypes;

		/// <summary>
		/// Record types found in save file.
		/// </summary>
		[BrowserChildCollection(ShowNullValues = false)]
		public RecordTypeCollection Types
		{
			get
			{
				return m_recordTypes;
			}
		}

		/// <summary>
		/// Reads the change records. It depends on reader.SaveFile already exposing the environment
		/// and type finder, so those must be loaded before this runs.
		/// </summary>
		protected internal MasterRecordCollection(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			m_recordTypes = new RecordTypeCollection(reader.SaveFile.TypeFinder);
			// The count comes from the environment's RecordCount.
			for (int i = 0; i < reader.SaveFile.Environment.RecordCount; i++)
			{
				// Each record is also added to its type's collection through ReadRecord, so every
				// record is stored twice.
				Add(m_recordTypes.ReadRecord(reader));
			}
		}
	}
}
