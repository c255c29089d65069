/*
 * Holds an information record kept in the unknown-format base, and exposes its change flags
 * through the information enum.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class InformationRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public InformationChangeFlags ChangeFlags
		{
			get
			{
				return((InformationChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Public, so any caller holding a header and reader can build one, and the base does all
		/// the parsing.
		/// </summary>
		public InformationRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
