/*
 * NPC record type: Name is the localized SR.NPCRecordType string, the constructor hands 35 to
 * RecordType, and each record read becomes an NPCRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.NPCRecord" )
	]
	public class NPCRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.NPCRecordType;
			}
		}

		public NPCRecordType()
			: base( 35 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the NPCRecord constructor.
			return new NPCRecord( this, header, reader );
		}
	}
}
