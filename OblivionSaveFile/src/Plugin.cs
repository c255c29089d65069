using System;
using Oblivion.SaveFile.Exceptions;
using Oblivion.SaveFile.Attributes;
using System.ComponentModel;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// One add-on filename from the loaded list. An empty name is always rejected.
	/// </summary>
	public class Plugin
	{
		string m_filename;

		/// <summary>
		/// Plugin's filename that was loaded when game saved.
		/// </summary>
		[Browsable(true)]
		[Description("Plugin's filename that was loaded when game saved.")]
		public string Filename
		{
			get
			{
				return m_filename;
			}
		}

		/// <summary>
		/// Initializes new plugin data object with the specified value.
		/// </summary>
		/// <param name="filename">Plugin's filename.</param>
		protected Plugin(string filename)
		{
			if (filename.Length == 0)
			{
				throw new ArgumentException(SR.PluginNameEmpty, "filename");
			}
			m_filename = filename;
		}


		/// <summary>
		/// Creates new plugin data object initialized from save file.
		/// </summary>
		/// <exception cref="InvalidStreamException">Thrown when plugins filename is empty.</exception>
		protected internal Plugin(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// A short length-prefixed string. An empty result means the stream is invalid.
			m_filename = reader.ReadShortString();
			if (m_filename.Length == 0)
			{
				throw new InvalidStreamException(SR.PluginNameEmpty);
			}
		}

	}
}
