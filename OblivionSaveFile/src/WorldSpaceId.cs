/*
 * Wraps a single id read from a save stream as an unsigned 32-bit value, stored in a long so that
 * ids above int.MaxValue stay positive.
 */
using System;
using System.ComponentModel;

using Oblivion.SaveFile.Attributes;

namespace Oblivion.SaveFile
{
	public class WorldSpaceId
	{
		[Description("Word space's Form id.")]
		[BrowserValueFormat("X8")]
		[Browsable(true)]
		public long Id { get { return m_id; } }


		protected WorldSpaceId(long id)
		{
			m_id = id;
		}

		protected internal WorldSpaceId(SaveFileReader reader)
		{
			if (reader == null) { throw new ArgumentNullException("reader"); }

			m_id = reader.ReadUInt32();
		}

		private long m_id;
	}
}
