/*
 * Wraps a value, or a typed null, as a node of a browse tree, giving it a label, type name,
 * display text and child nodes found by reflection over custom attributes. The value-taking
 * constructor reads the value's type attributes for a collection element type, then walks its
 * public properties: a name-property attribute replaces the label, each browsable property becomes
 * a child node, and a child-collection property adds one node per element. Each child with a value
 * builds its own children at once, so the whole reachable tree is built when the root node is
 * created. The attributes on the property a node came from supply its description and value
 * format. The static helpers list a type's browsable properties and format one value for list
 * display.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Oblivion.SaveFile.Attributes;
using System.Globalization;

namespace SaveFileViewer2
{
	public class BrowsingObject
	{
		// Types for checking
		private static Type s_typeBrowsableAttribute = typeof( BrowsableAttribute );
		private static Type s_typeFormatAttribute = typeof( BrowserValueFormatAttribute );
		private static Type s_typeImage = typeof( Image );
		private static Type s_byte = typeof( Byte );

		/// <summary>
		/// Returns the public properties of the type that carry BrowsableAttribute, including
		/// inherited ones, in GetProperties order. Only the attribute's presence is checked, so a
		/// property marked Browsable(false) is listed as well.
		/// </summary>
		public static System.Collections.ICollection GetBrowsableProperties( Type type )
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			PropertyInfo[] infos = type.GetProperties();
			foreach ( PropertyInfo info in infos )
			{
				object[] attributes = info.GetCustomAttributes( s_typeBrowsableAttribute, true );
				if ( attributes.Length > 0 )
				{
					list.Add( info );
				}
			}
			return list;
		}

		/// <summary>
		/// A null value gives "null". When the property has a format attribute and the value is
		/// IFormattable, the first attribute's Format is applied in the current culture, so an int
		/// 255 with format "X4" gives "00FF". Any other value uses ToString.
		/// </summary>
		public static string GetValueText( object obj, PropertyInfo property )
		{
			if ( obj == null )
			{
				return "null";
			}

			object[] attributes = property.GetCustomAttributes( s_typeFormatAttribute, true );
			if ( attributes.Length > 0 )
			{
				IFormattable formattable = obj as IFormattable;
				if ( formattable != null )
				{
					return formattable.ToString( ((BrowserValueFormatAttribute)attributes[0]).Format, CultureInfo.CurrentCulture );
				}
			}
			return obj.ToString();
		}

		// Fields
		private object m_obj;

		private string m_name = "";
		private string m_typeName = "";
		private string m_propertyName = "";
		private string m_valueText = "";
		
		/// <summary>
		/// Filled only by the value-taking constructor, so a typed-null node never has children.
		/// </summary>
		private System.Collections.ArrayList m_childs = new System.Collections.ArrayList();
		private string m_description = "";
		/// <summary>
		/// Set from the BrowserCollectionTypeAttribute on the value's type; the last such attribute
		/// seen wins. Any non-null value makes IsCollection true.
		/// </summary>
		private Type m_typeCollectionType;
		private bool m_isImage;
		private bool m_isByteArray;

		// Properties
		public object Obj
		{
			get
			{
				return m_obj;
			}
		}

		public string Name
		{
			get
			{
				return m_name;
			}
		}

		public string TypeName
		{
			get
			{
				return m_typeName;
			}
		}

		public string ValueText
		{
			get
			{
				return m_valueText;
			}
		}

		public System.Collections.ICollection Childs
		{
			get
			{
				return m_childs;
			}
		}

		public bool IsCollection
		{
			get
			{
				return m_typeCollectionType != null;
			}
		}

		public Type CollectionType
		{
			get
			{
				return m_typeCollectionType;
			}
		}

		public bool IsImage
		{
			get
			{
				return m_isImage;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
		}

		public bool IsByteArray
		{
			get
			{
				return m_isByteArray;
			}
		}

		public string PropertyName
		{
			get
			{
				return m_propertyName;
			}
		}

		public virtual bool IsRtf
		{
			get
			{
				return false;
			}
		}

		public BrowsingObject( string name, Type type ) : this( name, type, null )
		{
		}

		/// <summary>
		/// Builds a node for a null value. It shows "null", has no children and is neither image
		/// nor byte array, but fromProperty still supplies the property name and description.
		/// FormatValue leaves the text alone because m_obj stays null.
		/// </summary>
		public BrowsingObject( string name, Type type, PropertyInfo fromProperty )
		{
			if ( type == null )
			{
				throw new ArgumentNullException( "type" );
			}
			m_obj = null;
			m_name = name;
			m_typeName = type.Name;
			m_valueText = "null";
			ProcessFromProperty( fromProperty );
		}

		public BrowsingObject( object obj, string name ) : this( obj, name, null )
		{
		}

		/// <summary>
		/// The value text is set before ProcessFromProperty so a format attribute can replace it. A
		/// name-property attribute, handled later in the property loop, overrides the name passed
		/// in.
		/// </summary>
		public BrowsingObject( object obj, string name, PropertyInfo fromProperty )
		{
			if ( obj == null )
			{
				throw new ArgumentNullException( "obj" );
			}
			m_obj = obj;
			m_name = name;
			Type type = obj.GetType();
			m_typeName = type.Name;
			m_valueText = obj.ToString();
			m_isImage = type.IsSubclassOf( s_typeImage );
			if ( type.IsArray && type.GetElementType().IsAssignableFrom( s_byte ) )
			{
				m_isByteArray = true;
			}

			ProcessFromProperty( fromProperty );

			// Process Attributes
			object[] objects = type.GetCustomAttributes( true );
			foreach ( Attribute attribute in objects )
			{
				// Collection
				if ( attribute is BrowserCollectionTypeAttribute )
				{
					m_typeCollectionType = ((BrowserCollectionTypeAttribute)attribute).Type;
				}
			}

			// Process Properties
			PropertyInfo[] propertyInfos = type.GetProperties();
			// Each attribute on a property is checked separately, so a property with both
			// Browsable and child-collection attributes adds one node for itself and one node per
			// element.
			foreach ( PropertyInfo propertyInfo in propertyInfos )
			{
				object[] propertyObjects = propertyInfo.GetCustomAttributes( true );
				foreach ( Attribute attribute in propertyObjects )
				{
					if ( attribute is BrowserNamePropertyAttribute )
					{
						GetNameFromProperty( propertyInfo );
					}
					if ( attribute is BrowsableAttribute )
					{
						AddChildObject( propertyInfo );
					}
					if ( attribute is BrowserChildCollectionAttribute )
					{
						AddChildObjectCollection( propertyInfo, (BrowserChildCollectionAttribute)attribute );
					}
				}
			}
		}

		private void ProcessFromProperty( PropertyInfo property )
		{
			if ( property == null )
			{
				return;
			}
			m_propertyName = property.Name;
			object[] objects = property.GetCustomAttributes( true );
			foreach ( Attribute attribute in objects )
			{
				// Description
				if ( attribute is DescriptionAttribute )
				{
					GetDescription( (DescriptionAttribute)attribute );
				}
				// Value Formating
				if ( attribute is BrowserValueFormatAttribute )
				{
					FormatValue( (BrowserValueFormatAttribute)attribute );
				}
			}
		}

		private void GetNameFromProperty( PropertyInfo property )
		{
			// The property's value must be a string or null; any other type fails the cast.
			m_name = (string)property.GetValue( m_obj, null );
		}

		private void FormatValue( BrowserValueFormatAttribute attribute )
		{
			if ( m_obj != null )
			{
				IFormattable formattable = m_obj as IFormattable;
				if ( formattable != null )
				{
					m_valueText = formattable.ToString( attribute.Format, CultureInfo.CurrentCulture );
				}
			}
		}

		private void GetDescription( DescriptionAttribute attribute )
		{
			m_description = attribute.Description;
		}

		/// <summary>
		/// The property's value must be a non-null ICollection. Elements are labelled Name[0],
		/// Name[1] and so on, and the index also counts nulls, so hidden null elements leave gaps
		/// in the numbering. Element nodes get no source property, so they carry no description or
		/// format.
		/// </summary>
		private void AddChildObjectCollection( PropertyInfo property, BrowserChildCollectionAttribute attribute )
		{
			System.Collections.ICollection collection = (System.Collections.ICollection)property.GetValue( m_obj, null );

			string label = property.Name + "[";
			int element = 0;
			// A null element is typed by the element type that the collection names, or by an
			// array's element type.
			Type elementType = property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType;
			// A collection-type attribute on the collection's runtime type overrides the element
			// type taken from the declared property type.
			object[] types = collection.GetType().GetCustomAttributes( typeof( BrowserCollectionTypeAttribute ), true );
			if ( types.Length > 0 && ((BrowserCollectionTypeAttribute)types[0]).Type != null )
			{
				elementType = ((BrowserCollectionTypeAttribute)types[0]).Type;
			}
			foreach ( object obj in collection )
			{
				string elementLabel = label + element + "]";
				element++;
				if ( obj != null )
				{
					m_childs.Add( new BrowsingObject( obj, elementLabel ) );
				}
				else
				{
					if ( attribute.ShowNullValues )
					{
						m_childs.Add( new BrowsingObject( elementLabel, elementType ) );
					}
				}
			}
		}

		/// <summary>
		/// The child keeps the source property so that property's description and format apply to
		/// it. A null value still gets a node, typed by the declared property type.
		/// </summary>
		private void AddChildObject( PropertyInfo property )
		{
			object obj = property.GetValue( m_obj, null );
			if ( obj != null )
			{
				m_childs.Add( new BrowsingObject( obj, property.Name, property ) );
			}
			else
			{
				m_childs.Add( new BrowsingObject( property.Name, property.PropertyType, property ) );
			}
		}
	}
}
