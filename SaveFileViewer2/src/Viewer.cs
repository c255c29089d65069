using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	/// <summary>
	/// Base class for the detail panes. Subclasses override PopulateControl and place their buttons
	/// on the shared bottom panel.
	/// </summary>
	public class Viewer : System.Windows.Forms.UserControl
	{
		private BrowsingObject m_target;
		public BrowsingObject Target
		{
			get
			{
				return m_target;
			}
			set
			{
				if ( m_target != value )
				{
					m_target = value;
				}
				// Populates even when the same Target is assigned again, so reassigning refreshes
				// the view. Assigning null leaves the old contents.
				if ( m_target != null )
				{
					PopulateControl();
				}
			}
		}

		protected System.Windows.Forms.Panel m_bottomPanel;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Viewer()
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
			this.m_bottomPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_bottomPanel.Location = new System.Drawing.Point(0, 448);
			this.m_bottomPanel.Name = "m_bottomPanel";
			this.m_bottomPanel.Size = new System.Drawing.Size(472, 32);
			this.m_bottomPanel.TabIndex = 0;
			// 
			// Viewer
			// 
			this.Controls.Add(this.m_bottomPanel);
			this.Name = "Viewer";
			this.Size = new System.Drawing.Size(472, 480);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Overrides call this first and stop on false, so a false here would block every derived
		/// view.
		/// </summary>
		protected virtual bool PopulateControl()
		{
			return true;
		}
	}
}
