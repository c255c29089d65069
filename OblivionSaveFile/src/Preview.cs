/*
 * Parses the save's preview block in stream order: a 4-byte length, save number, character name
 * and level, location, eight opaque bytes, save time, then a raw 24-bit image copied into a GDI+
 * Bitmap. The reader constructor rejects image sizes that disagree with the declared pixel data.
 * It then checks that the bytes consumed equal the block's declared length.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Oblivion.SaveFile
{
	public class Preview
	{
		#region private

		private long m_saveNumber;
		private string m_characterName;
		private int m_characterLevel;
		private string m_location;
		private byte[] m_unknownData1;
		private DateTime m_saved;
		private Bitmap m_image;

		#endregion private

		#region public properties

		[
		Description( "Save number." ),
		Browsable( true )
		]
		public long SaveNumber
		{
			get
			{
				return this.m_saveNumber;
			}
		}

		[
		Description( "Player's character name." ),
		Browsable( true )
		]
		public string CharacterName
		{
			get
			{
				return this.m_characterName;
			}
		}

		[
		Description( "Player's character level." ),
		Browsable( true )
		]
		public int CharacterLevel
		{
			get
			{
				return this.m_characterLevel;
			}
		}

		[
		Description( "Location where player character currently is." ),
		Browsable( true )
		]
		public string Location
		{
			get
			{
				return this.m_location;
			}
		}

		[
		Description( "Unknow data - maybe how long player has played game." ),
		Browsable( true )
		]
		public byte[] UnknownData1
		{
			get
			{
				return this.m_unknownData1;
			}
		}

		[
		Description( "When this save has been done." ),
		Browsable( true )
		]
		public DateTime Saved
		{
			get
			{
				return this.m_saved;
			}
		}

		[
		Description( "Preview image." ),
		Browsable( true )
		]
		public Image Image
		{
			get
			{
				return this.m_image;
			}
		}

		#endregion public properties

		#region protected constructors

		/// <summary>
		/// Protected constructor that is meant to called from RAD tools like Visual Studio
		/// to get the property bag.
		/// </summary>
		protected Preview( long saveNumber, string characterName, int characterLevel,
			string location, byte[] unknownData1, DateTime saved, Image image )
		{
		}

		#endregion protected constructors

		#region internal Constructors

		internal protected Preview( SaveFileReader reader )
		{
			if ( reader == null )
			{
				throw new ArgumentNullException( "reader" );
			}

			// The length counts only what follows it, which is why startPosition is taken after
			// this read; the final size check compares against it.
			uint dataLength = reader.ReadUInt32();
			long startPosition = reader.BaseStream.Position;

			this.m_saveNumber = reader.ReadUInt32();
			this.m_characterName = reader.ReadShortString();
			this.m_characterLevel = reader.ReadUInt16();
			this.m_location = reader.ReadShortString();
			this.m_unknownData1 = reader.ReadBytes( 8 );
			this.m_saved = reader.ReadDateTime();
			// The stored size includes the width and height fields that follow, hence minus 8; the
			// long cast keeps a stored value near int.MinValue from wrapping.
			long bitmapDataLength = (long)reader.ReadInt32() - 8;
			var imageSize = new Size( reader.ReadInt32(), reader.ReadInt32() );

			// Validated before the Bitmap is created, so a bad or truncated stream never allocates
			// image memory.
			if ( imageSize.Width <= 0 || imageSize.Height <= 0 ||
				bitmapDataLength < 0 || bitmapDataLength > reader.DataLeft )
			{
				throw new Exceptions.InvalidStreamException( SR.InvalidPreviewImage );
			}
			// The file stores 3 bytes per pixel with no row padding: a 256×192 image needs 768×192
			// = 147456 bytes, so its stored size field is 147464.
			long rowLength = 3L * imageSize.Width;
			if ( rowLength > int.MaxValue || bitmapDataLength != ( rowLength * imageSize.Height ) )
			{
				throw new Exceptions.InvalidStreamException( SR.InvalidPreviewImage );
			}
			int bytesInRow = (int)rowLength;
			this.m_image = new Bitmap( imageSize.Width, imageSize.Height );
			// A failed read or check below disposes the bitmap, so no native handle is left behind.
			try
			{
				var bitmapData = this.m_image.LockBits( new Rectangle( new Point( 0, 0 ), imageSize ),
					System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb );
				IntPtr bitmapPointer = bitmapData.Scan0;
				// Copied one row at a time because the bitmap's Stride is padded to a multiple of
				// 4: width 5 gives 15 file bytes per row but a stride of 16.
				for ( int i = 0; i < imageSize.Height; ++i )
				{
					System.Runtime.InteropServices.Marshal.Copy( reader.ReadBytes( bytesInRow ), 0, bitmapPointer, bytesInRow );
					bitmapPointer = new IntPtr( bitmapPointer.ToInt64() + bitmapData.Stride );
				}
				this.m_image.UnlockBits( bitmapData );

				// A mismatch either way fails; a block declaring 1000 bytes whose fields used 996
				// leaves 4 bytes unaccounted and throws.
				long dataRead = reader.BaseStream.Position - startPosition;
				if ( dataRead != dataLength )
				{
					throw new Exceptions.InvalidStreamException( SR.InvalidPreviewSize );
				}
			}
			catch
			{
				this.m_image.Dispose();
				throw;
			}
		}

		#endregion internal Constructors
	}
}
