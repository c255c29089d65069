/*
 * Cell record type: Name is the localized SR.CellRecordType string, the constructor hands 48 to
 * RecordType, and each record read becomes a CellRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.CellRecord" )
	]
	public class CellRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.CellRecordType;
			}
		}

		public CellRecordType()
			: base( 48 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the CellRecord constructor.
			return new CellRecord( this, header, reader );
		}
	}
}
