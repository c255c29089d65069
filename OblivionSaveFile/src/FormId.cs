using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	public class FormId
	{
		#region private

		/// <summary>
		/// Held as long so that the unsigned 32-bit value read from the file is never negative.
		/// </summary>
		private long m_id;

		#endregion private

		#region public properties

		[
		Description( "Form identification." ),
		Browsable( true ),
		BrowserValueFormat( "X8" )
		]
		public long Id
		{
			get
			{
				return this.m_id;
			}
		}

		#endregion public properties

		#region protected constructors

		/// <summary>
		/// Protected constructor that is meant to called from RAD tools like Visual Studio
		/// to get the property bag.
		/// </summary>
		protected FormId( long id )
		{
			this.m_id = id;
		}

		#endregion protected constructors

		#region internal constructors

		protected internal FormId( SaveFileReader reader )
		{
			if ( reader == null )
			{
				throw new ArgumentNullException( "reader" );
			}
			// Four bytes, unsigned, shown as eight hex digits.
			this.m_id = reader.ReadUInt32();
		}

		#endregion internal constructors
	}
}
