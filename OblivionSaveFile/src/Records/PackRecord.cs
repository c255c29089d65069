/*
 * Holds a pack record with an unparsed body, typing the inherited change flag value as pack change
 * flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class PackRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public PackChangeFlags ChangeFlags
		{
			get
			{
				return((PackChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Adds no state of its own, so the header and reader go straight to the base constructor.
		/// </summary>
		public PackRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
