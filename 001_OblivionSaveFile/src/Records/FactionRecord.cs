using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum FactionChangeFlags : uint
	{
		curRank = 1 << 0,
		lastBribe = 1 << 1,
		lastInsult = 1 << 2
	}
	#endregion

	public class FactionRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public FactionChangeFlags ChangeFlags
		{
			get
			{
				// The cast keeps every stored bit, so bits above lastInsult stay set in the value
				// without a name.
				return((FactionChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		protected internal FactionRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
