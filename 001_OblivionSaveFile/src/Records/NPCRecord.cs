using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum NPCChangeFlags : uint
	{
		/// <summary>
		/// Positions differ from CreatureChangeFlags: pos is bit 10 here, bit 9 there, so values
		/// cannot be shared.
		/// </summary>
		fightMoodValue = 1 << 0,
		spellChange = 1 << 1,
		factionChange = 1 << 2,
		didDamage = 1 << 3,
		disposition = 1 << 4,
		unknown5 = 1 << 5,
		classChange = 1 << 6,
		hasData = 1 << 7,
		unknown8 = 1 << 8,
		inventoryChange = 1 << 9,
		pos = 1 << 10,
		inCombat = 1 << 11,
		unknown12 = 1 << 12
	}
	#endregion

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
