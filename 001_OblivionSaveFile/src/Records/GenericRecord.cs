using System;

namespace Oblivion.SaveFile.Records
{
	#region Flags
	[Flags]
	public enum GenericChangeFlags : uint
	{
		ownership = 1 << 0,
		scale = 1 << 1,
		count = 1 << 2,
		health = 1 << 3,
		soul = 1 << 4,
		newObject = 1 << 5,
		deleted = 1 << 6,
		filter = 1 << 7,
		/// <summary>
		/// pos is bit 8 here; the same name sits at other bits in the NPC and creature flags.
		/// </summary>
		pos = 1 << 8
	}
	#endregion

	public class GenericRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public GenericChangeFlags ChangeFlags
		{
			get
			{
				return((GenericChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public GenericRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
