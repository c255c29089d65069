/*
 * Holds the length-prefixed block that SaveFile reads right after the records: ReadLongBlock takes
 * a 4-byte length, rejects values above int.MaxValue, and throws EndOfStreamException when fewer
 * bytes remain.
 */
using System;
using System.ComponentModel;
using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	public class UnknownData
	{
		#region private

		private byte[] m_data;

		#endregion private

		#region public properties

		[
		Description( "Unknown data after records. Might also be somekind stop mark in record structure." )
		]
		[Browsable( true )]
		public byte[] Data
		{
			get
			{
				return this.m_data;
			}
		}

		#endregion public properties

		#region protected internal constructors

		protected internal UnknownData( SaveFileReader reader )
		{
			if ( reader == null )
			{
				throw new ArgumentNullException( "reader" );
			}

			this.m_data = reader.ReadLongBlock();
		}

		#endregion protected internal constructors
	}
}
