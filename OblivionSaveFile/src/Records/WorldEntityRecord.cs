using System;

namespace Oblivion.SaveFile.Records
{
	public class WorldEntityRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public WorldIEntityChangeFlags ChangeFlags
		{
			get
			{
				return((WorldIEntityChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public WorldEntityRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
