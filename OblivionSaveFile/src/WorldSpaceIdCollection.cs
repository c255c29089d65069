using System;
using System.Collections;

using Oblivion.SaveFile.Exceptions;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Read-only list of world-space ids loaded once from the stream; nothing outside this class
	/// can add items.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.WorldSpaceId")]
	public class WorldSpaceIdCollection : ICollection
	{
		public WorldSpaceId this[int index] { get { return (WorldSpaceId) m_ids[index]; } }

		public int Count { get { return m_ids.Count; } }

		protected WorldSpaceIdCollection()
		{
			m_ids = new ArrayList();
		}

		protected internal WorldSpaceIdCollection(SaveFileReader reader)
		{
			if (reader == null) { throw new ArgumentNullException("reader"); }

			// Unsigned 32-bit count held in a long so that values above int.MaxValue can be
			// detected and rejected.
			long count = reader.ReadUInt32();
			if (count > int.MaxValue)
			{
				throw new InvalidStreamException(SR.OversizedWorldSpaceIdCollection);
			}

			// Safe narrowing: the check above bounds count to int.MaxValue, so the cast keeps the
			// value unchanged.
			int idsCount = (int) count;
			// Not preallocated, so a damaged count costs no memory before any id is read.
			m_ids = new ArrayList();

			// Each id consumes four bytes, so a count of 3 reads 12 bytes after the count.
			for (int i = 0; i < idsCount; ++i)
			{
				Add(new WorldSpaceId(reader));
			}
		}

		#region ICollection Members

		public object SyncRoot { get { return this; } }
		public bool IsSynchronized { get { return false; } }
		protected void Add(WorldSpaceId id) { m_ids.Add(id); }
		public void CopyTo(Array array, int index) { m_ids.CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return m_ids.GetEnumerator(); }
		#endregion

		private ArrayList m_ids;
	}
}
