using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum BookChangeFlags : uint
	{
		flags = 1 << 0,
		isRead = 1 << 1
	}
	#endregion

	public class BookRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public BookChangeFlags ChangeFlags
		{
			get
			{
				// Zero means no flag is set; any bit above isRead survives the cast without a
				// name.
				return((BookChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		protected internal BookRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
