using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum CreatureChangeFlags : uint
	{
		unknown0 = 1 << 0,
		spellChange = 1 << 1,
		factionChange = 1 << 2,
		didDamage = 1 << 3,
		unknown4 = 1 << 4,
		unknown5 = 1 << 5,
		unknown6 = 1 << 6,
		hasData = 1 << 7,
		inventoryChange = 1 << 8,
		pos = 1 << 9,
		/// <summary>
		/// fightMoodValue is bit 10 here, not bit 0 as for NPCs; renumbering reinterprets stored
		/// bits.
		/// </summary>
		fightMoodValue = 1 << 10,
		inCombat = 1 << 11,
		unknown12 = 1 << 12
	}
	#endregion

	public class CreatureRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public CreatureChangeFlags ChangeFlags
		{
			get
			{
				return((CreatureChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Only this assembly or subclasses can construct it.
		/// </summary>
		protected internal CreatureRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
