using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum PackChangeFlags : uint
	{
		currentPackage = 1 << 0,
		/// <summary>
		/// Values are bit masks: 1 is currentPackage, 2 is scheduleExpired, 3 is both together.
		/// </summary>
		scheduleExpired = 1 << 1
	}
	#endregion

	public class PackRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public PackChangeFlags ChangeFlags
		{
			get
			{
				return((PackChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public PackRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
