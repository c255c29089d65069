/*
 * Shows a byte-array target as a hex dump headed by its description and length, and enables a Save
 * button that writes the raw bytes to a file. The base Viewer calls PopulateControl whenever
 * Target is set to a non-null node.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

namespace SaveFileViewer2
{
	public class ByteArrayViewer : SaveFileViewer2.Viewer
	{
		private System.Windows.Forms.RichTextBox m_text;
		private System.Windows.Forms.Button m_btnSave;
		private System.Windows.Forms.SaveFileDialog m_dlgSave;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ByteArrayViewer()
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
			this.m_text = new System.Windows.Forms.RichTextBox();
			this.m_btnSave = new System.Windows.Forms.Button();
			this.m_dlgSave = new System.Windows.Forms.SaveFileDialog();
			this.m_bottomPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Controls.Add(this.m_btnSave);
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// m_text
			// 
			this.m_text.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_text.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_text.Location = new System.Drawing.Point(0, 0);
			this.m_text.Name = "m_text";
			this.m_text.ReadOnly = true;
			this.m_text.Size = new System.Drawing.Size(472, 448);
			this.m_text.TabIndex = 1;
			this.m_text.Text = "";
			this.m_text.WordWrap = false;
			// 
			// m_btnSave
			// 
			this.m_btnSave.Enabled = false;
			this.m_btnSave.Location = new System.Drawing.Point(8, 8);
			this.m_btnSave.Name = "m_btnSave";
			this.m_btnSave.TabIndex = 2;
			this.m_btnSave.Text = "Save...";
			this.m_btnSave.Click += new System.EventHandler(this.m_btnSave_Click);
			// 
			// m_dlgSave
			// 
			this.m_dlgSave.DefaultExt = "bin";
			this.m_dlgSave.Filter = "BIN files|*.bin|All files|*.*";
			this.m_dlgSave.Title = "Save Value to File";
			// 
			// ByteArrayViewer
			// 
			this.Controls.Add(this.m_text);
			this.Name = "ByteArrayViewer";
			this.Controls.SetChildIndex(this.m_bottomPanel, 0);
			this.Controls.SetChildIndex(this.m_text, 0);
			this.m_bottomPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override bool PopulateControl()
		{
			if ( !base.PopulateControl() )
			{
				return false;
			}

			// The text is cleared first so that a target that is not a byte array leaves the box
			// empty.
			m_text.Text = "";
			if ( !Target.IsByteArray )
			{
				return false;
			}

			byte[] bytes = Target.Obj as byte[];
			if ( bytes == null )
			{
				return false;
			}

			// Estimates the builder's starting capacity from about four characters per byte plus
			// about ten per 16-byte row. For example, 32 bytes give 128 + (2 + 3) * 10 = 178, plus
			// the description length. The builder grows if the estimate is short.
			int ndx = (bytes.Length * 4) + (((bytes.Length / 16) + 3) * 10) + Target.Description.Length;
			StringBuilder builder = new StringBuilder( ndx );
			builder.Append( Target.Description );
			builder.Append( "\nLength = " );
			builder.Append( bytes.Length );
			builder.Append( "\n\n" );

			ndx = 0;
			builder.Append( "Offset     " );
			for ( ; ndx < 16 ; ndx++ )
			{
				builder.Append( ndx.ToString( "X2" ) );
				builder.Append( " " );
				if ( ndx == 7 )
				{
					builder.Append( "  " );
				}
			}
			builder.Append( "    ASCII\n\n" );

			// Each row holds an 8-digit hex offset, up to 16 "XX " cells with two extra spaces
			// after the eighth, padding, and an ASCII column. Convert.ToChar maps each byte to the
			// character with the same code. Only symbols, letters and digits are shown; every
			// other character, including space, prints as '.'.
			for ( ndx = 0 ; ndx < bytes.Length ; )
			{
				builder.Append( ndx.ToString( "X8" ) );
				builder.Append( "   " );

				string strHex = "";
				string strText = "";

				int sub;
				for ( sub = 0 ; sub < 16 && ndx < bytes.Length ; ndx++, sub++ )
				{
					strHex = strHex + bytes[ndx].ToString( "X2" ) + " ";
					if ( sub == 7 )
					{
						strHex += "  ";
					}

					char ch = Convert.ToChar( bytes[ndx] );
					if ( Char.IsSymbol( ch ) || Char.IsLetterOrDigit( ch ) )
					{
						strText = strText + ch;
					}
					else
					{
						strText += ".";
					}
				}
				builder.Append( strHex );

				// Pads a short final row so its ASCII column lines up with full rows. For 5 bytes,
				// sub is 5: the code adds 11 * 3 = 33 spaces, plus 2 more because the mid-row gap
				// after byte 8 was never written.
				if ( sub < 16 )
				{
					builder.Append( ' ', (16 - sub) * 3 );
				}
				if ( sub < 8 )
				{
					builder.Append( "  " );
				}
				builder.Append( "    " );

				builder.Append( strText );
				builder.Append( "\n" );
			}

			m_text.Text = builder.ToString();
			m_btnSave.Enabled = true;
			return true;
		}

		/// <summary>
		/// Checks the target again before saving. FileMode.Create overwrites an existing file. An
		/// exception from the dialog or the write is shown in an error box instead of propagating.
		/// </summary>
		private void m_btnSave_Click( object sender, System.EventArgs e)
		{	
			if ( !Target.IsByteArray )
			{
				return;
			}

			byte[] bytes = Target.Obj as byte[];
			if ( bytes == null )
			{
				return;
			}

			try
			{
				if ( m_dlgSave.ShowDialog( this ) == DialogResult.OK )
				{
					using ( FileStream stream = new FileStream( m_dlgSave.FileName, FileMode.Create, FileAccess.Write, FileShare.None ) )
					{
						stream.Write( bytes, 0, bytes.Length );
					}
				}
			}
			catch ( Exception exc )
			{
				ErrorMessageBox.Show( this, exc );
			}
		}
	}
}
