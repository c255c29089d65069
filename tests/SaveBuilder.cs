/*
 * Writes a complete save into a memory stream with BinaryWriter, section by section: header,
 * length-prefixed preview, plugin names, environment, change records, an unknown block, the form
 * id table and the world space ids. The preview is built in its own stream first so that its
 * length can be written ahead of it. The environment's pointer to the form id table starts as a
 * placeholder and is patched once the table's position is known. Public fields hold the values
 * tests change, and the defaults yield a file the library reads without error.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SaveFileViewer.Tests
{
	/// <summary>
	/// Builds the bytes of a small save file in the order the reading constructors consume them.
	/// Each field can be changed to break one check.
	/// </summary>
	public class SaveBuilder
	{
		public string Magic = "TES4SAVEGAME";
		public byte Version = 125;
		public uint Version2 = 125;
		public int PreviewLengthDelta;
		/// <summary>
		/// Three bytes per pixel for the 4 × 3 image, 36 in all.
		/// </summary>
		public int ImagePixelBytes = 3 * 4 * 3;
		public byte UnknownData2 = 1;
		public int FormIdTablePositionDelta;
		public byte[] Tail = new byte[0];
		/// <summary>
		/// Each entry holds form id, type number, change flags and data, in the order Build writes
		/// them.
		/// </summary>
		public List<object[]> Records = new List<object[]>
		{
			new object[] { 0x1000u, (byte)35, 0x21u, new byte[] { 1, 2, 3 } },
			new object[] { 0x1001u, (byte)21, 2u, new byte[] { 4, 5 } },
			new object[] { 0x1002u, (byte)200, 1u, new byte[] { 6 } },
		};

		public byte[] Build()
		{
			MemoryStream stream = new MemoryStream();
			BinaryWriter w = new BinaryWriter(stream);
			w.Write(Encoding.ASCII.GetBytes(Magic + "\0"));
			w.Write(Version);
			Date(w, 2006, 3, 20);
			w.Write(Version2);

			MemoryStream preview = new MemoryStream();
			BinaryWriter p = new BinaryWriter(preview);
			p.Write(7u);
			ShortString(p, "Tester");
			p.Write((ushort)12);
			ShortString(p, "Imperial City");
			p.Write(new byte[8]);
			Date(p, 2006, 3, 21);
			// The image block length counts the width and height ints as well as the pixels: 36 +
			// 8 = 44 by default.
			p.Write(ImagePixelBytes + 8);
			p.Write(4);
			p.Write(3);
			for (int i = 0; i < ImagePixelBytes; i++)
			{
				// Pixel byte i is i * 7, so every value is known: byte 3 is 21 and byte 5 is 35.
				p.Write((byte)(i * 7));
			}
			// Written ahead of the preview bytes, so the reader can compare the stated length with
			// what it parses.
			w.Write((uint)(preview.Length + PreviewLengthDelta));
			w.Write(preview.ToArray());

			w.Write((byte)2);
			ShortString(w, "Base.esm");
			ShortString(w, "Extra.esp");

			// Remembered so the placeholder written next can be overwritten once the table's
			// position is known.
			long formIdTablePositionAt = stream.Position;
			w.Write(0u);
			w.Write((uint)Records.Count);
			w.Write(new byte[16]);
			w.Write(0x3Cu);
			w.Write(1f);
			w.Write(2f);
			w.Write(3f);
			// Two globals follow as id and float value pairs.
			w.Write((ushort)2);
			w.Write(0x10u);
			w.Write(5.5f);
			w.Write(0x20u);
			w.Write(1.5f);
			byte[] tesClass = new byte[20];
			for (int i = 0; i < tesClass.Length; i++)
			{
				tesClass[i] = (byte)(0x41 + i);
			}
			// A zero inside the class data shows as a dot in the viewer's text column.
			tesClass[3] = 0;
			ShortBlock(w, tesClass);
			ShortBlock(w, new byte[] { 1 });
			ShortBlock(w, new byte[] { 2 });
			ShortBlock(w, new byte[] { 3 });
			// Only the first of these four bytes is checked by the reader.
			w.Write(new byte[] { UnknownData2, 0, 0, 0 });
			// One enhanced item follows: a four-letter tag, a length of 3, twelve zero bytes and
			// then its three subrecord bytes.
			w.Write(1u);
			w.Write(Encoding.ASCII.GetBytes("ENCH"));
			w.Write(3u);
			w.Write(new byte[12]);
			w.Write(new byte[] { 7, 8, 9 });
			ShortBlock(w, new byte[] { 4 });
			ShortBlock(w, new byte[] { 5 });
			ShortBlock(w, new byte[] { 6 });
			// The last of these blocks is what the library returns as RegionsData.
			ShortBlock(w, new byte[] { 7 });

			foreach (object[] record in Records)
			{
				byte[] data = (byte[])record[3];
				w.Write((uint)record[0]);
				w.Write((byte)record[1]);
				w.Write((uint)record[2]);
				// Every record carries version 125 and a ushort data length.
				w.Write((byte)125);
				w.Write((ushort)data.Length);
				w.Write(data);
			}

			w.Write(2u);
			w.Write(new byte[] { 0, 1 });

			long formIdTablePosition = stream.Position;
			// Form id table: a count of 3 and three ids, then the world space ids as a count of 2
			// and two ids.
			w.Write(3u);
			w.Write(0xFF000001u);
			w.Write(2u);
			w.Write(0x1234ABCDu);
			w.Write(2u);
			w.Write(0x3Cu);
			w.Write(0x3Du);
			// Tail is written after the table, so it adds bytes past the end the reader expects.
			w.Write(Tail);

			// Seeking back overwrites only the four placeholder bytes; the stream keeps its full
			// length for ToArray.
			stream.Position = formIdTablePositionAt;
			w.Write((uint)(formIdTablePosition + FormIdTablePositionDelta));
			return stream.ToArray();
		}

		public string BuildFile()
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, Build());
			return path;
		}

		static void Date(BinaryWriter w, int year, int month, int day)
		{
			// Eight ushorts: year, month, a zero, day, then 13, 30, 5 and 0, which the preview
			// reads back as 13:30:05.
			foreach (int value in new int[] { year, month, 0, day, 13, 30, 5, 0 })
			{
				w.Write((ushort)value);
			}
		}

		static void ShortString(BinaryWriter w, string text)
		{
			// The length byte counts the null terminator, so "Tester" is stored as 7 followed by
			// seven bytes.
			w.Write((byte)(text.Length + 1));
			w.Write(Encoding.ASCII.GetBytes(text + "\0"));
		}

		static void ShortBlock(BinaryWriter w, byte[] data)
		{
			w.Write((ushort)data.Length);
			w.Write(data);
		}
	}
}
