/*
 * Loads a whole save in one pass: one SaveFileReader, which records the expected end, is handed in
 * turn to Header, Preview, PluginCollection, Environment, the master record collection,
 * UnknownData, FormIdCollection and WorldSpaceIdCollection, each consuming its part from the
 * shared position. Two checks wrap that sequence: the position after UnknownData must equal the
 * form-id table offset from Environment, and the whole length must be consumed. Static helpers
 * validate the header or read only the preview without building a SaveFile. The record-type finder
 * is fixed at construction, before reading starts.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Oblivion.SaveFile
{
	public class SaveFile
	{
		#region private

		private Header m_header;
		private Preview m_preview;
		private PluginCollection m_plugins;
		private Environment m_environment;
		private Records.MasterRecordCollection m_records;
		private UnknownData m_unknownData;
		private FormIdCollection m_formIds;
		private WorldSpaceIdCollection m_worldSpaceIds;

		#endregion private

		#region public properties

		[
		Browsable( true )
		]
		public Header Header
		{
			get
			{
				return this.m_header;
			}
		}

		[
		Browsable( true )
		]
		public Preview Preview
		{
			get
			{
				return this.m_preview;
			}
		}

		[
		Browsable( true )
		]
		public PluginCollection Plugins
		{
			get
			{
				return this.m_plugins;
			}
		}

		[
		Browsable( true )
		]
		public Environment Environment
		{
			get
			{
				return this.m_environment;
			}
		}
		
		[
		Browsable( true )
		]
		public Records.MasterRecordCollection Records
		{
			get
			{
				return this.m_records;
			}
		}

		[
		Description( "Unknown data after records." ),
		Browsable( true )
		]
		public UnknownData UnknownData
		{
			get
			{
				return this.m_unknownData;
			}
		}

		[
		Browsable( true )
		]
		public FormIdCollection FormIds
		{
			get
			{
				return this.m_formIds;
			}
		}

		[
		Browsable( true )
		]
		public WorldSpaceIdCollection WorldSpaceIds
		{
			get
			{
				return this.m_worldSpaceIds;
			}
		}

		/// <summary>
		/// Default finder, kept when a constructor receives none; the constructors taking a finder
		/// replace it before Read runs.
		/// </summary>
		private Records.RecordTypeFinder m_typeFinder =
			new Oblivion.SaveFile.Records.RecordTypeFinder( null );
		public Records.RecordTypeFinder TypeFinder
		{
			get
			{
				return this.m_typeFinder;
			}
		}

		#endregion public properties

		#region public static methods

		/// <summary>
		/// Returns false instead of throwing when the file is missing; the file is opened read-only
		/// and shared for reading.
		/// </summary>
		public static bool IsValid( string path )
		{
			if ( !File.Exists( path ) )
			{
				return false;
			}
			using ( FileStream stream = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				return IsValid( stream );
			}
		}

		/// <summary>
		/// Validation starts at the stream's current position, and disposing the reader leaves the
		/// caller's stream open.
		/// </summary>
		public static bool IsValid( Stream stream )
		{
			if ( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}
			using ( SaveFileReader reader = new SaveFileReader( null, stream, stream.Length ) )
			{
				return Header.IsValid( reader );
			}
		}

		public static Preview ReadPreview( string path )
		{
			if ( !File.Exists( path ) )
			{
				return null;
			}
			using ( FileStream stream = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.Read ) )
			{
				return ReadPreview( stream );
			}
		}

		/// <summary>
		/// Returns null when the header fails validation; otherwise Preview continues from wherever
		/// Header.IsValid left the reader, so the rest of the file is never parsed.
		/// </summary>
		public static Preview ReadPreview( Stream stream )
		{
			if ( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}
			using ( SaveFileReader reader = new SaveFileReader( null, stream, stream.Length ) )
			{
				if ( Header.IsValid( reader ) )
				{
					return new Preview( reader );
				}
				return null;
			}
		}

		#endregion public static methods

		#region public constructors

		public SaveFile( string path )
		{
			this.Read( path );
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="typeFinder"/> is null
		/// </exception>
		public SaveFile( string path, Records.RecordTypeFinder typeFinder )
		{
			if ( typeFinder == null )
			{
				throw new ArgumentNullException( "typeFinder" );
			}
			this.m_typeFinder = typeFinder;
			this.Read( path );
		}

		public SaveFile( Stream stream )
		{
			if ( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}
			this.Read( stream, stream.Length );
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If either <paramref name="stream"/> or <paramref name="typeFinder"/>
		/// are null
		/// </exception>
		public SaveFile( Stream stream, Records.RecordTypeFinder typeFinder )
		{
			if ( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}
			if ( typeFinder == null )
			{
				throw new ArgumentNullException( "typeFinder" );
			}
			this.m_typeFinder = typeFinder;
			this.Read( stream, stream.Length );
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="stream"/> is null
		/// </exception>
		public SaveFile( Stream stream, long dataLength )
		{
			this.Read( stream, dataLength );
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If either <paramref name="stream"/> or <paramref name="typeFinder"/>
		/// are null
		/// </exception>
		public SaveFile( Stream stream, long dataLength, Records.RecordTypeFinder typeFinder )
		{
			if ( typeFinder == null )
			{
				throw new ArgumentNullException( "typeFinder" );
			}
			this.m_typeFinder = typeFinder;
			this.Read( stream, dataLength );
		}
		
		#endregion public constructors

		#region protected constructors (for dabblers)

		/// <summary>
		/// Reads nothing, so every part stays null until a derived class calls a Read overload.
		/// </summary>
		protected SaveFile()
		{
		}

		#endregion protected constructors (for dabblers)

		#region protected Methods

		/// <summary>
		/// Reads save file.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="path"/> is null
		/// </exception>
		protected void Read( string path )
		{
			// The stream is closed once parsing completes or throws.
			using ( FileStream stream = File.OpenRead( path ) )
			{
				this.Read( stream, stream.Length );
			}
		}

		/// <summary>
		/// Reads save file.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="stream"/> is null
		/// </exception>
		protected void Read( Stream stream, long dataLength )
		{
			if ( stream == null )
			{
				throw new ArgumentNullException( "stream" );
			}
			// A zero or negative length reads nothing and leaves every part null instead of
			// throwing.
			if ( dataLength <= 0 )
			{
				return;
			}

			using ( SaveFileReader reader = new SaveFileReader( this, stream, dataLength ) )
			{
				this.Read( reader );
				// Leftover bytes or reading past the end both fail: with dataLength 1000 and
				// parsing stopping at 990, DataLeft is 10 and this throws.
				if ( reader.DataLeft != 0 )
				{
					throw new Exceptions.InvalidStreamException( SR.NotEndOfFileReached );
				}
			}
		}


		/// <summary>
		/// Reads save file.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// If <paramref name="reader"/> is null
		/// </exception>
		protected void Read( SaveFileReader reader )
		{
			if ( reader == null )
			{
				throw new ArgumentNullException( "reader" );
			}
			// Order follows the file layout: each constructor starts where the previous stopped,
			// so reordering or dropping one misaligns everything after it.
			this.m_header = new Header( reader );
			this.m_preview = new Preview( reader );
			this.m_plugins = new PluginCollection( reader );
			this.m_environment = new Environment( reader );
			this.m_records = new Records.MasterRecordCollection( reader );
			this.m_unknownData = new UnknownData( reader );
			// The absolute stream position, not RelativePosition, is compared with the offset
			// stored in Environment.
			if ( reader.BaseStream.Position != this.m_environment.FormIdTablePosition )
			{
				throw new Exceptions.InvalidStreamException( SR.InvalidFormIdTablePosition );
			}
			this.m_formIds = new FormIdCollection( reader );
			this.m_worldSpaceIds = new WorldSpaceIdCollection( reader );
		}

		#endregion protected Methods

		#region public Methods

		public void Write( string path )
		{
			using ( FileStream stream = new FileStream( path, FileMode.Create, FileAccess.Write, FileShare.None ) )
			{
				this.Write( stream );
			}
		}

		public void Write( Stream stream )
		{
			throw new NotImplementedException( SR.WriteNotImplemented );
		}

		#endregion public Methods
	}
}
