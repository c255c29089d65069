/*
 * Holds a creature record kept in the unknown-format base, and reinterprets the inherited flag
 * value as creature change flags.
 */
using System;

namespace Oblivion.SaveFile.Records
{
	public class CreatureRecord : UnknownFormatRecord
	{
		#region Interface
		/// <summary>
		/// Browsable(true) lists this property in a property grid, where it shows read-only because
		/// it has no setter.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public CreatureChangeFlags ChangeFlags
		{
			get
			{
				return((CreatureChangeFlags)ChangeFlagsValue);
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Only this assembly or subclasses can construct it.
		/// </summary>
		protected internal CreatureRecord(RecordType type, RecordHeader header, SaveFileReader reader) : base(type, header, reader)
		{
		}
		#endregion
	}
}
