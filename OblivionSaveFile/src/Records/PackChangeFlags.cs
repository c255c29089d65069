/*
 * Names the 32 bits of a change mask. Besides Form at bit 0, PackageWaiting and NeverRun hold bits
 * 27 and 28, so setting both together with Form gives 0x18000001.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	[FlagsAttribute]
	public enum PackChangeFlags : long
	{
		Form = 1,
		Unknown1 = 2,
		Unknown2 = 4,
		Unknown3 = 8,
		Unknown4 = 16,
		Unknown5 = 32,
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
		Unknown24 = 16777216,
		Unknown25 = 33554432,
		Unknown26 = 67108864,
		PackageWaiting = 134217728,
		NeverRun = 268435456,
		Unknown29 = 536870912,
		Unknown30 = 1073741824,
		Unknown31 = 2147483648
	}
}
