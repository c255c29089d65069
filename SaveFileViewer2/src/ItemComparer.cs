/*
 * Compares two list-view rows by the raw value stored in their ListViewTagObject for Column, so
 * numbers sort as numbers rather than as text. Setting Ascending to false negates the result.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	public class ItemComparer : IComparer
	{
		private int m_column = 0;
		public int Column
		{
			get
			{
				return m_column;
			}
			set
			{
				m_column = value;
			}
		}
		private bool m_ascending;
		public bool Ascending
		{
			get
			{
				return m_ascending;
			}
			set
			{
				m_ascending = value;
			}
		}

		public int Compare( object x, object y )
		{
			ListViewTagObject objX = (ListViewTagObject)((System.Windows.Forms.ListViewItem)x).Tag;
			ListViewTagObject objY = (ListViewTagObject)((System.Windows.Forms.ListViewItem)y).Tag;

			// When x's value is IComparable, its CompareTo is called with y's value, which must be
			// of a compatible type. Otherwise both values are compared as strings, and
			// Convert.ToString turns a null into an empty string.
			IComparable comparable = objX[Column] as IComparable;
			if ( comparable != null )
			{
				if ( Ascending )
				{
					return comparable.CompareTo(objY[Column]); 
				}
				else
				{
					return -comparable.CompareTo(objY[Column]); 
				}
			}
			else
			{
				string sx = Convert.ToString( objX[Column] );
				if ( Ascending )
				{
					return sx.CompareTo( Convert.ToString( objY[Column] ) ); 
				}
				else
				{
					return -sx.CompareTo( Convert.ToString( objY[Column] ) );
				}
			}
		}
	}
}
