/*
 * Keeps a record's body as raw bytes: the base Record constructor runs first on the same reader,
 * then exactly Length bytes are read, and a stream with fewer left throws EndOfStreamException.
 */
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile.Records
{
	public class UnknownFormatRecord : Record
	{
		#region private

		byte[] m_data;

		#endregion private

		#region public properties

		[Browsable( true )]
		public byte[] Data
		{
			get
			{
				return this.m_data;
			}
		}

		#endregion public properties

		#region internal contructors

		protected internal UnknownFormatRecord( RecordType type, RecordHeader header, SaveFileReader reader )
			: base( type, header, reader )
		{
			this.m_data = reader.ReadBytes( this.Length );
		}
		#endregion internal contructors
	}
}
