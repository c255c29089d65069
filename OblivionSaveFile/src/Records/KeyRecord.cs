/*
 * Holds a key record with an unparsed body, typing its inherited change flags as key change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class KeyRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public KeyChangeFlags ChangeFlags
		{
			get
			{
				// The value comes from the base and is cast on each read, so nothing is cached
				// here.
				return((KeyChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		public KeyRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
