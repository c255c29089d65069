using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum CellChangeFlags : uint
	{
		/// <summary>
		/// Each member is one bit, so any combination of the four can be set at once.
		/// </summary>
		destroyed = 1 << 0,
		unknown1 = 1 << 1,
		touched = 1 << 2,
		reserved = 1 << 3
	}
	#endregion

	public class CellRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public CellChangeFlags ChangeFlags
		{
			get
			{
				return((CellChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public CellRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
