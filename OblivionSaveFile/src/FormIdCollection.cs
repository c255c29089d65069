/*
 * Holds an ordered list of FormId values read from a save stream. The reader constructor first
 * reads a 32-bit count and then reads one FormId per entry, in file order. Outside code can index,
 * count, copy or enumerate the list, but it cannot add to it, because Add is protected.
 */
using System;
using System.Collections;
using Oblivion.SaveFile.Exceptions;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	[BrowserCollectionType("Oblivion.SaveFile.FormId")]
	public class FormIdCollection : ICollection
	{
		public FormId this[int index] { get { return (FormId) m_ids[index]; } }

		public int Count { get { return m_ids.Count; } }

		protected FormIdCollection()
		{
			m_ids = new ArrayList();
		}

		protected internal FormIdCollection(SaveFileReader reader)
		{
			if (reader == null) { throw new ArgumentNullException("reader"); }

			long count = reader.ReadUInt32();
			// ReadUInt32 can return up to 4294967295. Counts above int.MaxValue are rejected
			// because both the list count and the loop index are int.
			if (count > int.MaxValue)
			{
				throw new InvalidStreamException(SR.OversizedFormIdCollection);
			}

			int idsCount = (int) count;
			// Not preallocated, so a huge count from a corrupt file costs no memory before any id
			// is read.
			m_ids = new ArrayList();

			for (int i = 0; i < idsCount; ++i)
			{
				Add(new FormId(reader));
			}
		}

		#region ICollection Members

		public object SyncRoot { get { return this; } }
		public bool IsSynchronized { get { return false; } }
		protected void Add(FormId id) { m_ids.Add(id); }
		public void CopyTo(Array array, int index) { m_ids.CopyTo(array, index); }
		public IEnumerator GetEnumerator() { return m_ids.GetEnumerator(); }
		#endregion

		private ArrayList m_ids;
	}
}
