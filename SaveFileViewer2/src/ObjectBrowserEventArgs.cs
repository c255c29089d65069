/*
 * Carries the object selected in ObjectBrowser to ObjectChanged handlers. The object is null when
 * the event reports no node. The constructor is internal, so only this assembly creates these
 * arguments.
 */
using System;

namespace SaveFileViewer2
{
	/// <summary>
	/// Summary description for ObjectBrowserEventArgs.
	/// </summary>
	public class ObjectBrowserEventArgs : EventArgs
	{
		private BrowsingObject m_browsingObject;
		public BrowsingObject BrowsingObject
		{
			get{return m_browsingObject;}
		}

		internal ObjectBrowserEventArgs(BrowsingObject browsingObject)
		{
			m_browsingObject = browsingObject;
		}
	}
}
