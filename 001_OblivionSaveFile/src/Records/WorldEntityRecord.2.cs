using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum WorldIEntityChangeFlags : uint
	{
		newObject = 1 << 0
	}
	#endregion

	public class WorldEntityRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public WorldIEntityChangeFlags ChangeFlags
		{
			get
			{
				// Only bit 0 has a name; a stored 1 reads as newObject, other bits pass through
				// unnamed.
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
