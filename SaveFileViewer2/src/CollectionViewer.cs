/*
 * Lists a collection target in a grid. Columns come from the browsable properties of the element
 * type named by the collection's attribute, and each element becomes one row. Each row's tag keeps
 * the element and its raw property values, so ItemComparer sorts by value rather than by text.
 * MaxColumnLength records the longest text in each column for SetColumnWidths.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

namespace SaveFileViewer2
{
	public class CollectionViewer : SaveFileViewer2.ListingViewer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CollectionViewer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CollectionViewer
			// 
			this.Name = "CollectionViewer";
			this.ResumeLayout(false);

		}
		#endregion

		private ColumnHeader CreateColumn( PropertyInfo property )
		{
			ColumnHeader ret = new ColumnHeader();
			ret.Text = property.Name;
			return ret;
		}

		/// <summary>
		/// Reads values in the same order as the columns, because it enumerates the same property
		/// list. Each element must expose those properties of CollectionType, or GetValue fails.
		/// The method also raises the column's recorded maximum text length when needed.
		/// </summary>
		private ListViewItem CreateItem( object obj, System.Collections.ICollection browsableProperties )
		{
			ListViewTagObject tag = new ListViewTagObject( obj, browsableProperties.Count );
			string[] ss = new string[browsableProperties.Count];
			int propertyIndex = 0;
			foreach ( PropertyInfo property in browsableProperties )
			{
				tag[propertyIndex] = property.GetValue( obj, null );
				ss[propertyIndex] = BrowsingObject.GetValueText( tag[propertyIndex], property );
				if ( MaxColumnLength[propertyIndex] < ss[propertyIndex].Length )
				{
					MaxColumnLength[propertyIndex] = ss[propertyIndex].Length;
				}
				propertyIndex ++;
			}

			ListViewItem ret = new ListViewItem( ss );
			ret.Tag = tag;
			return ret;
		}

		protected override bool PopulateControl()
		{
			if ( !base.PopulateControl() )
			{
				return false;
			}
			if ( !Target.IsCollection )
			{
				return false;
			}

			// Clear maximum column lengths
			List.Sorting = SortOrder.None;
			List.BeginUpdate();
			List.Items.Clear();
			List.Columns.Clear();

			// Browsable properties
			System.Collections.ICollection properties = BrowsingObject.GetBrowsableProperties( Target.CollectionType );

			// One slot per property. Each slot is seeded with the header text length so the header
			// is never narrower than its title; for example, "Count" seeds 5.
			MaxColumnLength = new int[properties.Count];

			ColumnHeader column;
			foreach ( PropertyInfo property in properties )
			{
				column = CreateColumn( property );
				MaxColumnLength[List.Columns.Count] = column.Text.Length;
				List.Columns.Add( column );
			}

			// A typed-null target has no Obj, so only the headers are shown.
			if ( Target.Obj != null )
			{
				System.Collections.ICollection collection = (System.Collections.ICollection)Target.Obj;
				foreach ( object obj in collection )
				{
					List.Items.Add( CreateItem( obj, properties ) );
				}
			}
			SetColumnWidths();

			List.EndUpdate();
			List.Invalidate();

			return true;
		}
	}
}
