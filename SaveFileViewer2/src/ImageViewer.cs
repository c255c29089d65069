using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	/// <summary>
	/// Shows the target's image centred at its own size; CenterImage does not scale.
	/// </summary>
	public class ImageViewer : SaveFileViewer2.Viewer
	{
		private System.Windows.Forms.PictureBox m_image;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ImageViewer()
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
			this.m_image = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// m_image
			// 
			this.m_image.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_image.Location = new System.Drawing.Point(0, 0);
			this.m_image.Name = "m_image";
			this.m_image.Size = new System.Drawing.Size(472, 480);
			this.m_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_image.TabIndex = 1;
			this.m_image.TabStop = false;
			// 
			// ImageViewer
			// 
			this.Controls.Add(this.m_image);
			this.Name = "ImageViewer";
			this.Controls.SetChildIndex(this.m_image, 0);
			this.Controls.SetChildIndex(this.m_bottomPanel, 0);
			this.ResumeLayout(false);

		}
		#endregion

		protected override bool PopulateControl()
		{
			if ( !base.PopulateControl() )
			{
				return false;
			}
			if ( !Target.IsImage )
			{
				return false;
			}

			// The PictureBox gets the target's own instance, and this control does not dispose it.
			m_image.Image = (Image)Target.Obj;

			return true;
		}
	}
}
