using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum QuestChangeFlags : uint
	{
		currentStage = 1 << 0,
		active = 1 << 1,
		/// <summary>
		/// active and completed are separate bits, so a value can carry both, e.g. 6 = active |
		/// completed.
		/// </summary>
		completed = 1 << 2
	}
	#endregion

	public class QuestRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public QuestChangeFlags ChangeFlags
		{
			get
			{
				return((QuestChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public QuestRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
