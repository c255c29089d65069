/*
 * A base viewer built on a details ListView. Subclasses fill List and MaxColumnLength, then call
 * SetColumnWidths to share the width among columns in proportion to their text lengths. Clicking a
 * header sorts by that column through ItemComparer. Selecting a row raises ObjectChanged with a
 * BrowsingObject for that row's object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	[DefaultEvent( "ObjectChanged" )]
	public class ListingViewer : SaveFileViewer2.Viewer
	{
		public event SelectedObjectChangedHandler ObjectChanged;

		private int m_minimalColumnWidth = 60;
		protected int MinimalColumnWidth
		{
			get
			{
				return m_minimalColumnWidth;
			}
			set
			{
				m_minimalColumnWidth = value;
			}
		}
		protected System.Windows.Forms.ListView List
		{
			get
			{
				return m_list;
			}
			set
			{
				m_list = value;
			}
		}
		protected int[] MaxColumnLength
		{
			get
			{
				return m_maxColumnLength;
			}
			set
			{
				m_maxColumnLength = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView m_list;
		private ItemComparer m_itemComparer;
		private int[] m_maxColumnLength;

		public ListingViewer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_itemComparer = new ItemComparer();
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
			this.m_list = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// m_list
			// 
			this.m_list.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_list.FullRowSelect = true;
			this.m_list.GridLines = true;
			this.m_list.HideSelection = false;
			this.m_list.Location = new System.Drawing.Point(0, 0);
			this.m_list.MultiSelect = false;
			this.m_list.Name = "m_list";
			this.m_list.Size = new System.Drawing.Size(472, 448);
			this.m_list.TabIndex = 0;
			this.m_list.View = System.Windows.Forms.View.Details;
			this.m_list.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_list_ColumnClick);
			this.m_list.SelectedIndexChanged += new System.EventHandler(this.m_list_SelectedIndexChanged);
			// 
			// ListingViewer
			// 
			this.Controls.Add(this.m_list);
			this.Name = "ListingViewer";
			this.Controls.SetChildIndex(this.m_bottomPanel, 0);
			this.Controls.SetChildIndex(this.m_list, 0);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// MaxColumnLength needs one entry per column. Each column first gets its share of the
		/// client width less 20, raised to the minimum when smaller. If the widths then add up to
		/// more than the available width, the excess is divided equally among columns wider than
		/// the minimum. For example, with lengths 1 and 99 and 200 available: 2 becomes 60 and 198
		/// stays, the total is 258, and the single wider column loses 58, ending at 140.
		/// </summary>
		protected void SetColumnWidths()
		{
			// Get Total Max lengths
			int totalLength = 0;
			foreach ( int len in MaxColumnLength )
			{
				totalLength += len;
			}

			// Get client width
			int clientWidth = List.ClientSize.Width - 20;

			// Prepare Column Widths
			int wrapAdjusters = 0;
			int wrapWidth = 0;

			int idx;
			ColumnHeader column;
			for ( idx = 0 ; idx < List.Columns.Count ; idx ++ )
			{
				column = List.Columns[idx];
				// Adjust column width
				column.Width = (int)( clientWidth * ( (double)MaxColumnLength[idx] / totalLength ) );
				if ( column.Width < MinimalColumnWidth )
				{
					column.Width = MinimalColumnWidth;
				}
				else
				{
					wrapAdjusters ++;
				}
				wrapWidth += column.Width;
			}

			// Adjust wrap
			if ( wrapWidth > clientWidth )
			{
				if ( wrapAdjusters > 0 )
				{
					int wrapAdjust = (int)( (double)( wrapWidth - clientWidth ) / wrapAdjusters );
					foreach ( ColumnHeader columnHeader in List.Columns )
					{
						if ( columnHeader.Width > MinimalColumnWidth )
						{
							columnHeader.Width -= wrapAdjust;
						}
						if ( columnHeader.Width < MinimalColumnWidth )
						{
							columnHeader.Width = MinimalColumnWidth;
						}
					}
				}
			}
		}

		private void m_list_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set sorting order
			if ( m_itemComparer.Column == e.Column )
			{
				m_itemComparer.Ascending = !m_itemComparer.Ascending;
			}
			else
			{
				m_itemComparer.Column = e.Column;
			}

			// Sort
			Cursor prevCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			// The sorter is attached only for this sort and then removed, so rows added later are
			// not kept sorted.
			m_list.ListViewItemSorter = m_itemComparer;
			m_list.Sort();
			m_list.ListViewItemSorter = null;
			this.Cursor = prevCursor;
		}

		private void m_list_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( m_list.SelectedItems.Count > 0 && ObjectChanged != null )
			{
				ListViewItem item = m_list.SelectedItems[0];
				ListViewTagObject obj = (ListViewTagObject)item.Tag;
				// A row whose object is already a BrowsingObject is reused. Any other object is
				// wrapped in a new node labelled with the target's name plus " Item".
				BrowsingObject bObj = obj.Obj as BrowsingObject;
				if ( bObj == null )
				{
					bObj = new BrowsingObject( obj.Obj, Target.Name + " Item" );
				}
				ObjectChanged( this, new ObjectBrowserEventArgs( bObj ) );
			}
		}
	}
}
