/*
 * Checks the save-file library end to end by having SaveBuilder produce a small save, sometimes
 * with one field changed, and reading it back through SaveFile or its static helpers. Each test
 * then compares either the parsed values or the exception type and message. Read wraps the built
 * bytes in a memory stream, and without a length argument the reader expects data to end where the
 * stream ends. Record types are checked twice: once with the default lookup, and once with a
 * RecordTypeFinder that scans this test assembly, where CallerRecordType takes over type 200.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Oblivion.SaveFile;
using Oblivion.SaveFile.Exceptions;
using Oblivion.SaveFile.Records;
using Xunit;
using Record = Oblivion.SaveFile.Records.Record;

namespace SaveFileViewer.Tests
{
	/// <summary>
	/// A caller's own record type, found by RecordTypeFinder in this assembly.
	/// </summary>
	public class CallerRecordType : RecordType
	{
		/// <summary>
		/// The base constructor gets 200, the type number the builder gives its third record, so a
		/// finder scanning this assembly maps that number here instead of to the library's generic
		/// type.
		/// </summary>
		public CallerRecordType()
			: base(200)
		{
		}

		public override string Name
		{
			get
			{
				return "Caller's type";
			}
		}

		/// <summary>
		/// Called for each record of type 200; UnknownFormatRecord keeps the record's raw bytes,
		/// which the test reads back through Data.
		/// </summary>
		protected override Record ReadRecord(RecordHeader header, SaveFileReader reader)
		{
			return new CallerRecord(this, header, reader);
		}
	}

	public class CallerRecord : UnknownFormatRecord
	{
		public CallerRecord(RecordType type, RecordHeader header, SaveFileReader reader)
			: base(type, header, reader)
		{
		}
	}

	public class LibraryTests
	{
		/// <summary>
		/// Bytes that do not begin with the save magic text; IsValid and ReadPreview must answer
		/// false and null for them rather than throw.
		/// </summary>
		static readonly byte[] s_otherHeader = Encoding.ASCII.GetBytes("PK\x03\x04 another file\0 with more bytes after it");

		static SaveFile Read(SaveBuilder builder)
		{
			return new SaveFile(new MemoryStream(builder.Build()));
		}

		[Fact]
		public void ReadsAWholeSave()
		{
			// BuildFile writes to a temporary file, so this reads through the path constructor
			// instead of a stream.
			SaveFile save = new SaveFile(new SaveBuilder().BuildFile());

			Assert.Equal(125, save.Header.Version);
			Assert.Equal("Tester", save.Preview.CharacterName);
			Assert.Equal(new[] { "Base.esm", "Extra.esp" }, save.Plugins.Cast<Plugin>().Select(p => p.Filename));
			Assert.Equal(0x3C, save.Environment.CellId);
			// Globals is indexed by id; 0x10 is the first of the two id and value pairs the
			// builder writes.
			Assert.Equal(5.5f, save.Environment.Globals[0x10].Value);
			Assert.Equal(new byte[] { 7, 8, 9 }, save.Environment.EnhancedItems[0].Subrecords);
			Assert.Equal(new byte[] { 7 }, save.Environment.RegionsData);
			Assert.Equal(3, save.Records.Count);
			Assert.Equal(new byte[] { 0, 1 }, save.UnknownData.Data);
			// The builder writes a count of 3 and then 0xFF000001, 2 and 0x1234ABCD, so index 2 is
			// the last entry.
			Assert.Equal(0x1234ABCD, save.FormIds[2].Id);
			Assert.Equal(0x3D, save.WorldSpaceIds[1].Id);
		}

		[Fact]
		public void HeaderChecksRejectAnotherMagicTextVersionOrSecondVersion()
		{
			Exception e = Assert.Throws<NotSaveFileException>(() => Read(new SaveBuilder { Magic = "TES4SAVEGAMX" }));
			Assert.Equal("The file is not a save game file.", e.Message);
			// Setting both version fields to 126 keeps them equal, so only the unsupported-version
			// check can fail; changing Version2 alone makes the two differ.
			e = Assert.Throws<NotSupportedVersionException>(() => Read(new SaveBuilder { Version = 126, Version2 = 126 }));
			Assert.Equal("Save file version 126 is not supported.", e.Message);
			e = Assert.Throws<InvalidStreamException>(() => Read(new SaveBuilder { Version2 = 126 }));
			Assert.Equal("The second version number 126 differs from the version number 125.", e.Message);
		}

		[Fact]
		public void PreviewChecksRejectAWrongBlockLengthOrImageSize()
		{
			// A delta of 1 makes the stated length one more than the preview bytes, while 35 pixel
			// bytes keep the length right but fall short of the 4 × 3 pixels at 3 bytes each,
			// which need 36.
			Exception e = Assert.Throws<InvalidStreamException>(() => Read(new SaveBuilder { PreviewLengthDelta = 1 }));
			Assert.Equal("The preview data does not have the length that the file gives for it.", e.Message);
			e = Assert.Throws<InvalidStreamException>(() => Read(new SaveBuilder { ImagePixelBytes = 35 }));
			Assert.Equal("The preview image size does not match its data.", e.Message);
		}

		[Fact]
		public void UnknownDataBeforeTheGroupRecordsStartsWithZeroOrOne()
		{
			// The first of the four bytes written before the enhanced items may be 0 or 1; any
			// other value fails.
			Assert.Equal(new byte[] { 7, 8, 9 }, Read(new SaveBuilder { UnknownData2 = 0 }).Environment.EnhancedItems[0].Subrecords);
			Exception e = Assert.Throws<InvalidStreamException>(() => Read(new SaveBuilder { UnknownData2 = 2 }));
			Assert.Equal("The data before the enhanced items must start with 0 or 1.", e.Message);
		}

		[Fact]
		public void FormIdTableMustStartWhereTheEnvironmentSays()
		{
			// The builder patches the table position after writing the table, and a delta of 4
			// points past its real start.
			Exception e = Assert.Throws<InvalidStreamException>(() => Read(new SaveBuilder { FormIdTablePositionDelta = 4 }));
			Assert.Equal("The form id table does not start at the position that the file gives for it.", e.Message);
		}

		[Fact]
		public void AllBytesOfTheGivenLengthMustBeRead()
		{
			// Tail adds two bytes after the world space ids; reading to the stream's end finds
			// them, while a length two bytes shorter stops right before them.
			byte[] bytes = new SaveBuilder { Tail = new byte[] { 1, 2 } }.Build();
			Exception e = Assert.Throws<InvalidStreamException>(() => new SaveFile(new MemoryStream(bytes)));
			Assert.Equal("There is data left after the end of the save file.", e.Message);
			Assert.Equal(2, new SaveFile(new MemoryStream(bytes), bytes.Length - 2).WorldSpaceIds.Count);
		}

		[Fact]
		public void IsValidAcceptsASaveHeaderOnly()
		{
			string path = new SaveBuilder().BuildFile();
			Assert.True(SaveFile.IsValid(path));
			Assert.False(SaveFile.IsValid(path + ".missing"));
			Assert.False(SaveFile.IsValid(new MemoryStream(s_otherHeader)));
		}

		[Fact]
		public void ReadPreviewReadsThePreviewAlone()
		{
			// A tail byte would fail a full read, so success here shows ReadPreview stops after
			// the preview.
			Preview preview = SaveFile.ReadPreview(new SaveBuilder { Tail = new byte[] { 1 } }.BuildFile());

			Assert.Equal("Tester", preview.CharacterName);
			Assert.Equal(12, preview.CharacterLevel);
			Assert.Equal("Imperial City", preview.Location);
			Assert.Equal(new DateTime(2006, 3, 21, 13, 30, 5), preview.Saved);
			Assert.Equal(new Size(4, 3), preview.Image.Size);
			// Pixel 1 of row 0 starts at pixel byte 3, where the builder wrote 21, 28, 35; they
			// come back as red 35, green 28, blue 21, so the three bytes are taken in reverse
			// order.
			Assert.Equal(Color.FromArgb(35, 28, 21), ((Bitmap)preview.Image).GetPixel(1, 0));
			Assert.Null(SaveFile.ReadPreview(Path.GetTempPath() + Guid.NewGuid()));
			Assert.Null(SaveFile.ReadPreview(new MemoryStream(s_otherHeader)));
		}

		[Fact]
		public void RecordsAreGroupedByTypeWithTheirOwnClasses()
		{
			SaveFile save = Read(new SaveBuilder());
			RecordType[] types = save.Records.Types.Cast<RecordType>().ToArray();

			// The builder writes the NPC record first, yet the types come back as Book, NPC, then
			// type 200 under a default name.
			Assert.Equal(new[] { "Book", "NPC", "Unknown record type 200" }, types.Select(t => t.Name));
			Assert.IsType<BookRecordType>(types[0]);
			// Records are looked up by form id within their type; the book's flag value 2 reads as
			// Unknown1.
			Assert.Equal(BookChangeFlags.Unknown1, Assert.IsType<BookRecord>(types[0][0x1001]).ChangeFlags);
			NPCRecord npc = Assert.IsType<NPCRecord>(save.Records[0x1000]);
			Assert.Same(types[1], npc.Type);
			// Flag value 0x21 reads as Form together with SpellList.
			Assert.Equal(NPCChangeFlags.Form | NPCChangeFlags.SpellList, npc.ChangeFlags);
			Assert.Equal(new byte[] { 1, 2, 3 }, npc.Data);
			// With no class of its own, type 200 is a plain RecordType and its record a
			// GenericRecord.
			Assert.Equal(typeof(RecordType), types[2].GetType());
			Assert.Equal(GenericChangeFlags.Form, Assert.IsType<GenericRecord>(types[2][0x1002]).ChangeFlags);
		}

		[Fact]
		public void RecordTypeFinderUsesACallersOwnRecordTypes()
		{
			byte[] bytes = new SaveBuilder().Build();
			RecordTypeFinder finder = new RecordTypeFinder(typeof(CallerRecordType).Assembly);
			Assert.IsType<CallerRecordType>(finder[200]);

			// Passing the full length keeps the end check as before while swapping in the finder.
			SaveFile save = new SaveFile(new MemoryStream(bytes), bytes.Length, finder);

			Assert.Equal("Caller's type", save.Records.Types[200].Name);
			Assert.Equal(new byte[] { 6 }, Assert.IsType<CallerRecord>(save.Records[0x1002]).Data);
		}
	}
}
