/*
 * Holds a book record whose body stays in the unknown-format base, adding only a typed view of its
 * change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class BookRecord : UnknownFormatRecord
	{
		#region Interface
		[System.ComponentModel.BrowsableAttribute(true)]
		public BookChangeFlags ChangeFlags
		{
			get
			{
				// The cast reinterprets the inherited raw value and keeps any bits the enum does
				// not name.
				return((BookChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		protected internal BookRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
