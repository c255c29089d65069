/*
 * Marks a Stream-backed browsing object as RTF content by making IsRtf always true. The stream and
 * name go unchanged to the base constructor.
 */
using System.IO;

namespace SaveFileViewer2
{
	/// <summary>
	/// Summary description for RtfBrowsingObject.
	/// </summary>
	public class RtfBrowsingObject : BrowsingObject
	{
		public override bool IsRtf
		{
			get{return true;}
		}

		public RtfBrowsingObject(Stream stream, string name)
			: base(stream, name)
		{
		}
	}
}
