using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum InformationChangeFlags : uint
	{
		saidByPlayer = 1 << 0
	}
	#endregion

	public class InformationRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public InformationChangeFlags ChangeFlags
		{
			get
			{
				// saidByPlayer is bit 0; the cast does not check other bits, so they remain in the
				// value.
				return((InformationChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public InformationRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
