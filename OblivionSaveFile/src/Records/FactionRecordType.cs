/*
 * Faction record type: Name is the localized SR.FactionRecordType string, the constructor hands 6
 * to RecordType, and each record read becomes a FactionRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.FactionRecord" )
	]
	public class FactionRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.FactionRecordType;
			}
		}

		public FactionRecordType()
			: base( 6 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the FactionRecord constructor.
			return new FactionRecord( this, header, reader );
		}
	}
}
