using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Global variables keyed by id. Ids are unique within one collection.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.GlobalVariable")]
	public class GlobalVariableCollection : ICollection
	{
		Hashtable m_idToVariable;

		/// <summary>
		/// Gets global variable by it's id.
		/// </summary>
		public GlobalVariable this [ long id ]
		{
			get
			{
				return ( GlobalVariable ) m_idToVariable [ id ];
			}
		}

		public bool IsSynchronized
		{
			get
			{
				return false;
			}
		}

		public int Count
		{
			get
			{
				return m_idToVariable.Count;
			}
		}

		public object SyncRoot
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Collection of the ids of all variables.
		/// </summary>
		public ICollection Ids
		{
			get
			{
				return m_idToVariable.Keys;
			}
		}

		protected GlobalVariableCollection()
		{
			m_idToVariable = new Hashtable();
		}

		protected internal GlobalVariableCollection(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// A 16-bit count, so the capacity is at most 65535.
			int count = reader.ReadUInt16();
			m_idToVariable = new Hashtable(count);

			try
			{
				// read all variables
				for (int i = 0; i < count; i++)
				{
					Add(new GlobalVariable(reader));
				}
			}
			catch (ArgumentException e)
			{
				throw new InvalidStreamException(SR.InvalidGlobalVariableCollection, e);
			}
		}

		/// <summary>
		/// Adds new variable in collection.
		/// </summary>
		protected void Add(GlobalVariable variable)
		{
			if (variable == null)
			{
				throw new ArgumentNullException("variable");
			}

			// A duplicate id is rejected rather than overwritten, so each id maps to exactly one
			// variable.
			if (m_idToVariable.ContainsKey(variable.Id))
			{
				throw new ArgumentException(SR.VariableWithSameId, "variable");
			}

			m_idToVariable.Add(variable.Id, variable);
		}


		/// <summary>
		/// Copies all global variables to array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			// Enumeration and copy order follow Hashtable order, not file order.
			m_idToVariable.Values.CopyTo(array, index);
		}

		/// <summary>
		/// Gets global variable collection's enumurator. Each object returned by enumerator is GlobalVariable object.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_idToVariable.Values.GetEnumerator();
		}

		/// <summary>
		/// Returns true if collection contains variable with id.
		/// </summary>
		public bool ContainsId(long id)
		{
			return m_idToVariable.ContainsKey(id);
		}
	}
}
