/*
 * Information record type: Name is the localized SR.InformationRecordType string, the constructor
 * hands 58 to RecordType, and each record read becomes an InformationRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.InformationRecord" )
	]
	public class InformationRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.InformationRecordType;
			}
		}

		public InformationRecordType()
			: base( 58 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the InformationRecord constructor.
			return new InformationRecord( this, header, reader );
		}
	}
}
