/*
 * Three record types that all build a WorldEntityRecord from each header and reader; they differ
 * only in their localized Name string and in the number handed to RecordType (49, 50 or 51).
 */
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	/// <summary>
	/// All three classes here name the same WorldEntityRecord collection type in this browser
	/// attribute.
	/// </summary>
	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.WorldEntityRecord" )
	]
	public class RefrRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.RefrRecordType;
			}
		}

		public RefrRecordType()
			: base( 49 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			// Passing this is what tells the shared WorldEntityRecord constructor which of the
			// three types it is being read for.
			return new WorldEntityRecord( this, header, reader );
		}
	}

	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.WorldEntityRecord" )
	]
	public class AchrRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.AchrRecordType;
			}
		}

		public AchrRecordType()
			: base( 50 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			return new WorldEntityRecord( this, header, reader );
		}
	}

	[
	BrowserCollectionType( "Oblivion.SaveFile.Records.WorldEntityRecord" )
	]
	public class AcreRecordType : RecordType
	{
		[
		BrowserNameProperty()
		]
		public override string Name
		{
			get
			{
				return SR.AcreRecordType;
			}
		}

		public AcreRecordType()
			: base( 51 )
		{
		}

		protected override Oblivion.SaveFile.Records.Record ReadRecord( Oblivion.SaveFile.Records.RecordHeader header,
			Oblivion.SaveFile.SaveFileReader reader )
		{
			return new WorldEntityRecord( this, header, reader );
		}
	}
}
