/*
 * Gives descriptive names to 15 of the 32 mask bits, from Form at bit 0 to CellChanged at bit 31.
 * Only bits 6 to 18, 20 to 22 and 29 remain UnknownN members, each worth 2^N.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	[FlagsAttribute]
	public enum WorldEntityChangeFlags : long
	{
		Form = 1,
		CreatedNewReference = 2,
		Move = 4,
		HavokMove = 8,
		Scale = 16,
		AllExtra = 32,
		Unknown6 = 64,
		Unknown7 = 128,
		Unknown8 = 256,
		Unknown9 = 512,
		Unknown10 = 1024,
		Unknown11 = 2048,
		Unknown12 = 4096,
		Unknown13 = 8192,
		Unknown14 = 16384,
		Unknown15 = 32768,
		Unknown16 = 65536,
		Unknown17 = 131072,
		Unknown18 = 262144,
		HadHavokMoveFlag = 524288,
		Unknown20 = 1048576,
		Unknown21 = 2097152,
		Unknown22 = 4194304,
		OblivionFlag = 8388608,
		SavedMovementData = 16777216,
		Animation = 33554432,
		ExtraScript = 67108864,
		Inventory = 134217728,
		ExtraLeveldCreature = 268435456,
		Unknown29 = 536870912,
		DisableState = 1073741824,
		/// <summary>
		/// 2147483648 is larger than int.MaxValue, and the long base type keeps it a positive
		/// value.
		/// </summary>
		CellChanged = 2147483648
	}
}
