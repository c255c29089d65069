/*
 * Creature record type: Name is the localized SR.CreatureRecordType string, the constructor hands
 * 36 to RecordType, and each record read becomes a CreatureRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.CreatureRecord" )
	]
	public class CreatureRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.CreatureRecordType;
			}
		}

		public CreatureRecordType()
			: base( 36 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the CreatureRecord constructor.
			return new CreatureRecord( this, header, reader );
		}
	}
}
