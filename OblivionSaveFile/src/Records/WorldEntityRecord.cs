/*
 * Holds a world entity record whose body stays unparsed in the base, adding a typed view of its
 * change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class WorldEntityRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public WorldEntityChangeFlags ChangeFlags
		{
			get
			{
				// Reinterprets the inherited raw value on each read, and bits the enum leaves
				// unnamed are kept.
				return((WorldEntityChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public WorldEntityRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
