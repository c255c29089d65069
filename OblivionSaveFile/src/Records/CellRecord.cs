/*
 * Holds a cell record whose contents stay unparsed in the base class, and exposes its change flags
 * as the cell enum.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class CellRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public CellChangeFlags ChangeFlags
		{
			get
			{
				return((CellChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Adds no state, so all reading from the header and reader happens in the base
		/// constructor.
		/// </summary>
		public CellRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
