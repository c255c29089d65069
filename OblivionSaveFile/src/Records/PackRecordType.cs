/*
 * Pack record type: Name is the localized SR.PackRecordType string, the constructor hands 61 to
 * RecordType, and each record read becomes a PackRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.PackRecord" )
	]
	public class PackRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.PackRecordType;
			}
		}

		public PackRecordType()
			: base( 61 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the PackRecord constructor.
			return new PackRecord( this, header, reader );
		}
	}
}
