/*
 * Lists the direct children of the viewed object, one row per child, with name, type, value and
 * description columns. The constructor adds the designer-made columns to the List inherited from
 * ListingViewer. PopulateControl refills that list once the base check passes. Each row's Tag is a
 * ListViewTagObject that holds the child together with its four cell texts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	/// <summary>
	/// Summary description for ObjectViewer.
	/// </summary>
	public class ObjectViewer : ListingViewer
	{

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.ColumnHeader m_nameColumn;
		private System.Windows.Forms.ColumnHeader m_typeColumn;
		private System.Windows.Forms.ColumnHeader m_valueColumn;
		private System.Windows.Forms.ColumnHeader m_descriptionColumn;

		public ObjectViewer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Adding the columns in this order fixes the cell indexes 0 to 3 that CreateItem
			// fills.
			List.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]{m_nameColumn,m_typeColumn,m_valueColumn,m_descriptionColumn});
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.m_nameColumn = new System.Windows.Forms.ColumnHeader();
			this.m_typeColumn = new System.Windows.Forms.ColumnHeader();
			this.m_valueColumn = new System.Windows.Forms.ColumnHeader();
			this.m_descriptionColumn = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// Name column
			// 
			this.m_nameColumn.Text = "Name";
			this.m_nameColumn.Width = 100;
			// 
			// Type column
			// 
			this.m_typeColumn.Text = "Type";
			// 
			// Value column
			// 
			this.m_valueColumn.Text = "Value";
			this.m_valueColumn.Width = 200;
			// 
			// Description column
			// 
			this.m_descriptionColumn.Text = "Description";
			this.m_descriptionColumn.Width = 200;
			// 
			// ObjectViewer
			// 
			this.Name = "ObjectViewer";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// When the base check fails, the list is left untouched. Otherwise it is cleared and
		/// refilled, so an object with no children shows an empty list.
		/// </summary>
		protected override bool PopulateControl()
		{
			if (!base.PopulateControl())
				return false;

			List.BeginUpdate();
			List.Items.Clear();
			foreach (BrowsingObject child in Target.Childs)
			{
				List.Items.Add(CreateItem(child));
			}
			List.EndUpdate();
			List.Invalidate();
			return true;
		}

		private ListViewItem CreateItem(BrowsingObject child)
		{
			// Each assignment stores a text in tag slot i and also yields it as the cell text.
			// This keeps tag[i] equal to the text shown in column i.
			ListViewTagObject tag = new ListViewTagObject(child, 4);
			ListViewItem newItem = new ListViewItem(new string[4] {
				(string)(tag[0] = child.PropertyName), 
				(string)(tag[1] = child.TypeName),
				(string)(tag[2] = child.ValueText),
				(string)(tag[3] = child.Description)
			});
			newItem.Tag = tag;

			return newItem;
		}
	}
}
