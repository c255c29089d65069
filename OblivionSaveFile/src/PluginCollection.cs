using System;
using System.Collections;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// Add-on files in file order.
	/// </summary>
	[BrowserCollectionType("Oblivion.SaveFile.Plugin")]
	public class PluginCollection : ICollection
	{
		ArrayList m_plugins;

		public Plugin this[int index]
		{
			get
			{
				return ( Plugin ) m_plugins[index];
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

		/// <summary>
		/// Returns number of plugins in collection.
		/// </summary>
		public int Count
		{
			get
			{
				return m_plugins.Count;
			}
		}
		protected PluginCollection()
		{
			m_plugins = new ArrayList();
		}

		protected internal PluginCollection(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}
				
			// A single-byte count, so at most 255 add-ons are read.
			byte count = reader.ReadByte();
			m_plugins = new ArrayList(count);

			for (int i = 0; i < count; i++)
			{
				Add(new Plugin(reader));
			}
		}

		/// <summary>
		/// Adds new plugin in collection.
		/// </summary>
		protected void Add(Plugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			m_plugins.Add(plugin);
		}
		
		/// <summary>
		/// Copies all plugins to specified array.
		/// </summary>
		public void CopyTo(Array array, int index)
		{
			m_plugins.CopyTo(array, index);
		}

		/// <summary>
		/// Gets enumerator that contains Plugin objects.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return m_plugins.GetEnumerator();
		}
	}
}
