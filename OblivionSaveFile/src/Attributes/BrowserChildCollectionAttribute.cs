using System;
using System.Collections;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Similar to .SharpDevelop.PropertyGridEditor.CollectionAttribute but without need to define collection type explicitly.
	/// Object must still be collection instance or you'll get problems.
	/// This attribute should also be multiple collections values (Hashtable for instance) similar to childs-childs navigation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class BrowserChildCollectionAttribute : Attribute
	{
		bool m_showNullValues = true;

		/// <summary>
		/// Whether a browser should list entries whose value is null. The default is true.
		/// </summary>
		public bool ShowNullValues
		{
			get
			{
				return m_showNullValues;
			}
			set
			{
				m_showNullValues = value;
			}
		}
	}
}
