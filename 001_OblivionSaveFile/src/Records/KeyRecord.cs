using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum KeyChangeFlags : uint
	{
		flags = 1 << 0
	}
	#endregion

	public class KeyRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public KeyChangeFlags ChangeFlags
		{
			get
			{
				// Zero casts to no flag; a stored 1 reads as flags, higher bits pass through
				// unnamed.
				return((KeyChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public KeyRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
