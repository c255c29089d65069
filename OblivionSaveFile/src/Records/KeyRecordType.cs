/*
 * Key record type: Name is the localized SR.KeyRecordType string, the constructor hands 39 to
 * RecordType, and each record read becomes a KeyRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.KeyRecord" )
	]
	public class KeyRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.KeyRecordType;
			}
		}

		public KeyRecordType()
			: base( 39 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the KeyRecord constructor.
			return new KeyRecord( this, header, reader );
		}
	}
}
