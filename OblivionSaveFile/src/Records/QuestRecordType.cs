/*
 * Quest record type: Name is the localized SR.QuestRecordType string, the constructor hands 59 to
 * RecordType, and each record read becomes a QuestRecord.
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.QuestRecord" )
	]
	public class QuestRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.QuestRecordType;
			}
		}

		public QuestRecordType()
			: base( 59 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Any reading past the header happens inside the QuestRecord constructor.
			return new QuestRecord( this, header, reader );
		}
	}
}
