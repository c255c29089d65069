/*
 * Marks a collection class with the type of element it holds, resolving the given type name once
 * at construction.
 */
using System;

namespace Oblivion.SaveFile.Attributes
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	public class BrowserCollectionTypeAttribute : Attribute
	{
		Type m_type;

		public Type Type
		{
			get
			{
				return m_type;
			}
		}

		public BrowserCollectionTypeAttribute(string typeName)
		{
			m_type = Type.GetType(typeName);
		}
	}
}
