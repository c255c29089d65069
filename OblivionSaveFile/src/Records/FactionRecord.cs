/*
 * Holds a faction record whose data stays in the unknown-format base, adding a faction-typed view
 * of its change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class FactionRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public FactionChangeFlags ChangeFlags
		{
			get
			{
				return((FactionChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Only this assembly or subclasses can call this, and it passes the header and reader
		/// straight to the base.
		/// </summary>
		protected internal FactionRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
