using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Marks property that should be used as "node text" in PropertyBrowser.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class BrowserNamePropertyAttribute : Attribute
	{
		public BrowserNamePropertyAttribute()
		{
		}
	}
}
