/*
 * Holds a quest record kept in the unknown-format base, exposing its change flags as quest change
 * flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class QuestRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public QuestChangeFlags ChangeFlags
		{
			get
			{
				// The cast performs no validation, so undefined flag bits pass through unchanged.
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
