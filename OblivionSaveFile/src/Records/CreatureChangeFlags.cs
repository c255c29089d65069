/*
 * Maps the 32 bits of a change mask to flags. Descriptive names sit at bits 0, 2 to 6, 15 to 18
 * and 28, and the other bits are UnknownN. For example, a mask of 0x8004 reads as FullName |
 * Health.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	[FlagsAttribute]
	public enum CreatureChangeFlags : long
	{
		Form = 1,
		Unknown1 = 2,
		Health = 4,
		Attributes = 8,
		Data = 16,
		SpellList = 32,
		Factions = 64,
		Unknown7 = 128,
		Unknown8 = 256,
		Unknown9 = 512,
		Unknown10 = 1024,
		Unknown11 = 2048,
		Unknown12 = 4096,
		Unknown13 = 8192,
		Unknown14 = 16384,
		FullName = 32768,
		AIData = 65536,
		Skills = 131072,
		CombatStyle = 262144,
		Unknown19 = 524288,
		Unknown20 = 1048576,
		Unknown21 = 2097152,
		Unknown22 = 4194304,
		Unknown23 = 8388608,
		Unknown24 = 16777216,
		Unknown25 = 33554432,
		Unknown26 = 67108864,
		Unknown27 = 134217728,
		Modifiers = 268435456,
		Unknown29 = 536870912,
		Unknown30 = 1073741824,
		Unknown31 = 2147483648
	}
}
