/*
 * Shows an object whose value is a Stream as read-only rich text and opens links the user clicks.
 * PopulateControl rewinds the stream and loads it as RTF; a target whose value is not a Stream
 * makes it return false. A clicked link's text goes to Process.Start, and any exception is shown
 * in an error box instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace SaveFileViewer2
{
	/// <summary>
	/// Summary description for RichTextViewer.
	/// </summary>
	public class RichTextViewer : Viewer
	{
		private System.Windows.Forms.RichTextBox m_richText;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RichTextViewer()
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
			this.m_richText = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// m_richText
			// 
			this.m_richText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_richText.Location = new System.Drawing.Point(0, 0);
			this.m_richText.Name = "m_richText";
			this.m_richText.ReadOnly = true;
			this.m_richText.Size = new System.Drawing.Size(472, 480);
			this.m_richText.TabIndex = 1;
			this.m_richText.Text = "m_richText";
			this.m_richText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.m_richText_LinkClicked);
			// 
			// RichTextViewer
			// 
			this.Controls.Add(this.m_richText);
			this.Name = "RichTextViewer";
			this.Controls.SetChildIndex(this.m_richText, 0);
			this.Controls.SetChildIndex(this.m_bottomPanel, 0);
			this.ResumeLayout(false);
		}
		#endregion

		protected override bool PopulateControl()
		{
			if (!base.PopulateControl())
				return false;

			Stream stream = Target.Obj as Stream;
			if (stream == null) return false;

			// Rewinding lets the same stream load again each time this target is shown, since an
			// earlier read may have moved its position.
			stream.Position = 0;
			m_richText.LoadFile(stream, RichTextBoxStreamType.RichText);

			return true;
		}

		private void m_richText_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			try
			{
				// The link text is passed as given, so it opens with whatever the system
				// associates with it.
				Process.Start(e.LinkText);
			}
			catch (Exception ex)
			{
				ErrorMessageBox.Show(this, ex);
			}
		}
	}
}
