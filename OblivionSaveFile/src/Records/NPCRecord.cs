/*
 * Holds an NPC record whose data stays in the unknown-format base, and exposes its change flags
 * through the NPC enum.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class NPCRecord : UnknownFormatRecord
	{
		#region Interface
		/// <summary>
		/// Get-only, so the browser shows it read-only.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public NPCChangeFlags ChangeFlags
		{
			get
			{
				// Reinterprets the inherited raw value, and any bits that NPCChangeFlags leaves
				// unnamed are kept in the result.
				return((NPCChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		protected internal NPCRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
