/*
 * Shows a tree of BrowsingObject items and reports which one the user picks. Setting Target clears
 * the tree and rebuilds it from the root object, walking Childs recursively and storing each
 * object in its node's Tag. When a node is selected, its Tag is read back into Selected and
 * ObjectChanged is raised with that object. Selected changes only through tree selection, not when
 * Target is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	public delegate void SelectedObjectChangedHandler(Object sender, ObjectBrowserEventArgs e);
	
	/// <summary>
	/// Summary description for ObjectBrowser.
	/// </summary>
	[DefaultEvent("ObjectChanged")]
	public class ObjectBrowser : System.Windows.Forms.UserControl
	{
		public event SelectedObjectChangedHandler ObjectChanged;
		private TreeView m_tree;

		public BrowsingObject Target
		{
			get{return m_target;}
			set
			{
				// Assigning the same instance again returns early, so the tree is not rebuilt and
				// its expansion state is kept. Assigning null leaves the tree empty.
				if (m_target == value) return;
				m_target = value;

				// BeginUpdate and EndUpdate stop the tree from redrawing while the old nodes are
				// cleared and the new ones are added.
				m_tree.BeginUpdate();
				m_tree.Nodes.Clear();
				if (m_target!=null)
				{
					TreeNode root = CreateNode(m_target);
					if (root != null)
						m_tree.Nodes.Add(root);
				}
				m_tree.EndUpdate();
				m_tree.Invalidate();
			}
		}
		public BrowsingObject Selected
		{
			get{return m_selected;}
		}
		private BrowsingObject m_target;
		private BrowsingObject m_selected;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ObjectBrowser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.m_tree = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// m_tree
			// 
			this.m_tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tree.HideSelection = false;
			this.m_tree.ImageIndex = -1;
			this.m_tree.Location = new System.Drawing.Point(0, 0);
			this.m_tree.Name = "m_tree";
			this.m_tree.SelectedImageIndex = -1;
			this.m_tree.Size = new System.Drawing.Size(150, 384);
			this.m_tree.TabIndex = 0;
			this.m_tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tree_AfterSelect);
			// 
			// ObjectBrowser
			// 
			this.Controls.Add(this.m_tree);
			this.Name = "ObjectBrowser";
			this.Size = new System.Drawing.Size(150, 384);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Builds the subtree depth first. The node's text is obj.Name, its Tag is obj itself, and
		/// each child becomes a subnode in the order Childs returns them.
		/// </summary>
		private TreeNode CreateNode(BrowsingObject obj)
		{
			TreeNode newNode = new TreeNode();
			newNode.Text = obj.Name;
			newNode.Tag = obj;
			foreach (BrowsingObject child in obj.Childs)
			newNode.Nodes.Add(CreateNode(child));
			return newNode;
		}

		/// <summary>
		/// Every node comes from CreateNode, so its Tag always holds a BrowsingObject for the cast.
		/// The event is raised only when a handler is attached.
		/// </summary>
		private void m_tree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (e.Node != null)
				m_selected = (BrowsingObject)e.Node.Tag;
			else
				m_selected = null;

			if (ObjectChanged != null)
				ObjectChanged(this, new ObjectBrowserEventArgs(m_selected));
		}
	}
}
