/*
 * Names the 32 bits of a change mask as flags. PathgridModified, DetachTime and SeenData hold bits
 * 24, 27 and 28, and every UnknownN member is worth 2^N.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	[FlagsAttribute]
	public enum CellChangeFlags : long
	{
		Form = 1,
		Created1 = 2,
		Created2 = 4,
		Flags = 8,
		FullName = 16,
		Ownership = 32,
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
		Unknown19 = 524288,
		Unknown20 = 1048576,
		Unknown21 = 2097152,
		Unknown22 = 4194304,
		Unknown23 = 8388608,
		PathgridModified = 16777216,
		Unknown25 = 33554432,
		Unknown26 = 67108864,
		DetachTime = 134217728,
		SeenData = 268435456,
		Unknown29 = 536870912,
		Unknown30 = 1073741824,
		/// <summary>
		/// 2147483648 is 2^31, which is past int.MaxValue, so only the long base type keeps it
		/// positive.
		/// </summary>
		Unknown31 = 2147483648
	}
}
