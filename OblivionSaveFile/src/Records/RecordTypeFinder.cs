/*
 * Maps each byte type code to a RecordType. Subclasses found by reflection fill the table, and
 * codes with no subclass get a plain RecordType on lookup.
 */
using System;
using System.Reflection;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// This class is used to find out record type for save game record.
	/// </summary>
	public class RecordTypeFinder
	{
		static readonly Type s_recordType = typeof(RecordType);

		/// <summary>
		/// The table is indexed by type code, so 256 slots cover every byte value.
		/// </summary>
		RecordType[] m_types = new RecordType[256];

		public RecordTypeFinder()
		{
		}
		public RecordTypeFinder(Assembly assembly)
		{
			LoadTypesFromAssembly(assembly);
		}

		public RecordType this[byte type]
		{
			get
			{
				RecordType t = m_types[type];
				if (t == null)
				{
					m_types[type] = new RecordType(type);
				}

				if (t == null)
				{
					return new RecordType(type);
				}
				return t;
			}
			set
			{
				m_types[type] = value;
			}
		}

		public void LoadTypesFromAssembly(Assembly assembly)
		{
			if (assembly == null)
			{
				// A null assembly falls back to the assembly containing this code.
				assembly = Assembly.GetExecutingAssembly();
			}

			foreach (Type type in assembly.GetTypes())
			{
				if (type.FullName != s_recordType.FullName &&
					type.IsSubclassOf(s_recordType))
				{
					// CreateInstance needs a parameterless constructor. If two subclasses report
					// the same Type, the one enumerated later replaces the earlier one.
					RecordType recordType = (RecordType) Activator.CreateInstance(type);

					// Just add to collection.
					m_types[recordType.Type] = recordType;
				}
			}
		}
	}
}
