using System;
using System.IO;
using System.Text;
using Oblivion.SaveFile.Exceptions;

namespace Oblivion.SaveFile
{
	/// <summary>
	/// A BinaryReader that reads UTF-8 and tracks a fixed window of the stream that starts at the
	/// stream's position when the reader is created.
	/// </summary>
	public class SaveFileReader : BinaryReader
	{
		#region private

		private static Encoding s_encoding = Encoding.UTF8;
		private long m_startPosition;
		private long m_length;
		private long m_endPosition;
		private SaveFile m_saveFile;

		#endregion private

		#region public properties(non persistable)

		public long DataLeft
		{
			// Can be negative once reading has gone past the window.
			get
			{
				return this.m_endPosition - this.BaseStream.Position;
			}
		}

		/// <summary>
		/// Position relative to reader start position.
		/// </summary>
		public long RelativePosition
		{
			get
			{
				return ( this.BaseStream.Position - this.m_startPosition );
			}
		}

		public SaveFile SaveFile
		{
			get
			{
				return this.m_saveFile;
			}
		}

		#endregion public properties(non persistable)

		#region protected internal contructors

		protected internal SaveFileReader( SaveFile saveFile, Stream input, long length )
			: base( input, s_encoding )
		{
			this.m_saveFile = saveFile;
			this.m_startPosition = input.Position;
			this.m_length = length;
			this.m_endPosition = this.m_startPosition + this.m_length;
		}


		#endregion protected internal contructors

		#region protected Methods

		/// <summary>
		/// Passing false keeps BinaryReader from closing the base stream, which belongs to the
		/// caller.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// dont close stream, because thats not our responsibility
			base.Dispose( false );
		}

		#endregion protected Methods

		#region public Methods

		/// <exception cref="EndOfStreamException">
		/// If stream cannot give <paramref name="count"/> amount of bytes
		/// </exception>
		public override byte[] ReadBytes( int count )
		{
			byte[] data = base.ReadBytes( count );
			if ( data.Length < count )
			{
				throw new EndOfStreamException();
			}
			return data;
		}

		/// <summary>
		/// Read string in a block indicated by integer length. In block there is last character that will be removed.
		/// </summary>
		public string ReadShortString()
		{
			// The length is a single byte, so at most 255 bytes; one trailing NUL inside that
			// count is dropped.
			int length = this.ReadByte();
			if ( length == 0 )
			{
				return string.Empty;
			}
			byte[] data = this.ReadBytes( length );
			if ( data[ length - 1 ] == '\0' )
			{
				return new string( s_encoding.GetChars( data, 0, length - 1 ) );
			}
			return new string( s_encoding.GetChars( data, 0, length ) );
		}

		/// <summary>
		/// Read string until 0 character.
		/// </summary>
		public string ReadString0()
		{
			using ( MemoryStream buffer = new MemoryStream( 0x100 ) )
			{
				// Reaching the end of the stream before a NUL throws EndOfStreamException from
				// ReadByte.
				for ( byte b = this.ReadByte(); b != '\0'; b = this.ReadByte() )
				{
					buffer.WriteByte( b );
				}
				return new string( s_encoding.GetChars( buffer.GetBuffer(), 0, (int)buffer.Length ) );
			}
		}

		/// <summary>
		/// Read string with given length.
		/// </summary>
		public string ReadString( int length )
		{
			return new string( s_encoding.GetChars( this.ReadBytes( length ), 0, length ) );
		}

		public DateTime ReadDateTime()
		{
			var year = this.ReadUInt16();
			var month = this.ReadUInt16();
			// The day of week is read only to move past it; DateTime works it out from the date.
			var dayOfWeek = this.ReadUInt16();
			var day = this.ReadUInt16();
			var hour = this.ReadUInt16();
			var minute = this.ReadUInt16();
			var second = this.ReadUInt16();
			var milliseconds = this.ReadUInt16();
			// Values out of range, such as month 0, make DateTime throw
			// ArgumentOutOfRangeException.
			return new DateTime( year, month, day, hour, minute, second, milliseconds );
		}

		/// <summary>
		/// Read a block of data marked with 2 byte length
		/// </summary>
		public byte[] ReadShortBlock()
		{
			return this.ReadBytes( this.ReadUInt16() );
		}

		/// <summary>
		/// Read a block of data marked with 4 byte length
		/// </summary>
		/// <exception cref="InvalidStreamException">
		/// If block is too long (<see cref="Int32.MaxValue"/>)
		/// </exception>
		public byte[] ReadLongBlock()
		{
			uint length = this.ReadUInt32();
			// Lengths above int.MaxValue cannot be passed to ReadBytes, so they are rejected as
			// invalid data.
			if ( length > int.MaxValue )
			{
				throw new InvalidStreamException( SR.OversizedBlockRecord );
			}
			return this.ReadBytes( (int)length );
		}

		#endregion public Methods
	}
}
