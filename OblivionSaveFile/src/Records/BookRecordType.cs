/*
 * Book record type: Name is the localized SR.BookRecordType string, the constructor hands 21 to
 * RecordType, and each record read becomes a BookRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.BookRecord" )
	]
	public class BookRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.BookRecordType;
			}
		}

		public BookRecordType()
			: base( 21 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the BookRecord constructor.
			return new BookRecord( this, header, reader );
		}
	}
}
