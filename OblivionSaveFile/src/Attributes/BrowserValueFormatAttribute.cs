using System;

namespace Oblivion.SaveFile.Attributes
{
	/// <summary>
	/// Sets value format in property grid. Example "X8" for hex format.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public class BrowserValueFormatAttribute : Attribute
	{
		string m_format;

		public string Format
		{
			get
			{
				return m_format;
			}
			set
			{
				m_format = value;
			}
		}

		public BrowserValueFormatAttribute(string format)
		{
			m_format = format;
		}
	}
}
