/*
 * Holds a generic record with an unparsed body, exposing its inherited flag value as generic
 * change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class GenericRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public GenericChangeFlags ChangeFlags
		{
			get
			{
				// There is no range check, so flag values outside the enum still come through
				// unchanged.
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
