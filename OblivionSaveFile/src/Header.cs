using System;
using System.ComponentModel;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// File header: null-terminated magic text, version byte, creation time, then a 32-bit copy of
	/// the version.
	/// </summary>
	public class Header
	{
		/// <summary>
		/// Magic text that is always in save file.
		/// </summary>
		public const string MagicHeaderText = "TES4SAVEGAME";
		/// <summary>
		/// The one place that lists accepted versions. The getter returns this same array, so
		/// callers that modify it change what is accepted.
		/// </summary>
		static byte [] s_supportedVersions = new byte [] { 125 };

		string m_magicText;
		byte m_version;
		DateTime m_created;

		public static byte [] SupportedVersions
		{
			get
			{
				return s_supportedVersions;
			}
		}

		/// <summary>
		/// Magic text that is used to verify that file is Oblivion save game file.
		/// </summary>
		[Browsable(true)]
		[Description("Magic text that is used to verify that file is Oblivion save game file.")]
		public string MagicText
		{
			get
			{
				return m_magicText;
			}
		}

		/// <summary>
		/// File version number.
		/// </summary>
		[Browsable(true)]
		[Description("File version number.")]
		public byte Version
		{
			get
			{
				return m_version;
			}
		}

		/// <summary>
		/// When this file was first time created.
		/// </summary>
		[Browsable(true)]
		[Description("When this file was first time created.")]
		public DateTime Created
		{
			get
			{
				return m_created;
			}
		}

		/// <summary>
		/// Creates new header with specified values.
		/// </summary>
		/// <param name="magicText">Header magic text.</param>
		/// <param name="version">File version number.</param>
		/// <param name="created">When this file was first created.</param>
		protected Header(string magicText, byte version, DateTime created)
		{
			if (!IsValidMagicText(magicText))
			{
				throw new ArgumentException(SR.InvalidStream);
			}
			if (!IsVersionSupported(version))
			{
				throw new ArgumentException(SR.UnsupportedVersion(version));
			}

			m_magicText = magicText;
			m_version = version;
			m_created = created;
		}

		/// <summary>
		/// Constructs header from values that are read from specified stream.
		/// </summary>
		/// <param name="reader">Reader reading the save file.</param>
		protected internal Header(SaveFileReader reader)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			// Checks the magic text before the version is read, so a non-save file fails with
			// NotSaveFileException.
			m_magicText = reader.ReadString0();
			if (!IsValidMagicText(MagicText))
			{
				throw new NotSaveFileException(SR.InvalidStream);
			}
		
			m_version = reader.ReadByte();
			if (!IsVersionSupported(Version))
			{
				throw new NotSupportedVersionException(SR.UnsupportedVersion(Version));
			}

			m_created = reader.ReadDateTime();
			// The second version field must equal the version byte. For example, 125 followed by
			// 125 passes, and 125 followed by 126 is rejected.
			uint version2 = reader.ReadUInt32();
			if (version2 != Version)
			{
				throw new InvalidStreamException(SR.Version2Different(version2, Version));
			}
		}

		/// <summary>
		/// Returns true if this is valid header.
		/// </summary>
		internal static bool IsValid(SaveFileReader reader)
		{
			if (!IsValidMagicText(reader.ReadString0()))
			{
				return false;
			}

			byte version = reader.ReadByte();
			if (!IsVersionSupported(version))
			{
				return false;
			}

			reader.ReadDateTime();

			if (reader.ReadUInt32() != version)
			{
				return false;
			}

			return true;
		}

		private static bool IsValidMagicText(string magicText)
		{
			// Exact ordinal-style comparison. A null magic text throws here.
			return magicText.CompareTo(MagicHeaderText) == 0;
		}

		private static bool IsVersionSupported(byte version)
		{
			foreach (byte supportedVersion in SupportedVersions)
			{
				if (version == supportedVersion)
				{
					return true;
				}
			}
			return false;
		}
	}


}
