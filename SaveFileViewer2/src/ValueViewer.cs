/*
 * Shows one object's name, type, property, value text and description as pairs of caption and
 * value labels. The designer places captions at x 8 and value labels at x 112, with rows 24 pixels
 * apart. The description row sits at y 192, below the 104-pixel-high value label. PopulateControl
 * copies the five texts once the base check passes; until then the labels show the "label6"
 * placeholder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SaveFileViewer2
{
	/// <summary>
	/// Summary description for ValueViewer.
	/// </summary>
	public class ValueViewer : Viewer
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// label1 to label5 are fixed captions; only the m_lbl fields change at run time.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label m_lblValueName;
		private System.Windows.Forms.Label m_lblType;
		private System.Windows.Forms.Label m_lblProperty;
		private System.Windows.Forms.Label m_lblValue;
		private System.Windows.Forms.Label m_lblDescription;

		public ValueViewer()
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.m_lblValueName = new System.Windows.Forms.Label();
			this.m_lblType = new System.Windows.Forms.Label();
			this.m_lblProperty = new System.Windows.Forms.Label();
			this.m_lblValue = new System.Windows.Forms.Label();
			this.m_lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_bottomPanel
			// 
			this.m_bottomPanel.Name = "m_bottomPanel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.TabIndex = 1;
			this.label1.Text = "Value name:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.TabIndex = 2;
			this.label2.Text = "Type:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Name = "label3";
			this.label3.TabIndex = 3;
			this.label3.Text = "Property:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 80);
			this.label4.Name = "label4";
			this.label4.TabIndex = 4;
			this.label4.Text = "Value:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 192);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 16);
			this.label5.TabIndex = 5;
			this.label5.Text = "Description:";
			// 
			// m_lblValueName
			// 
			this.m_lblValueName.Location = new System.Drawing.Point(112, 8);
			this.m_lblValueName.Name = "m_lblValueName";
			this.m_lblValueName.Size = new System.Drawing.Size(344, 23);
			this.m_lblValueName.TabIndex = 6;
			this.m_lblValueName.Text = "label6";
			// 
			// m_lblType
			// 
			this.m_lblType.Location = new System.Drawing.Point(112, 32);
			this.m_lblType.Name = "m_lblType";
			this.m_lblType.Size = new System.Drawing.Size(344, 23);
			this.m_lblType.TabIndex = 7;
			this.m_lblType.Text = "label6";
			// 
			// m_lblProperty
			// 
			this.m_lblProperty.Location = new System.Drawing.Point(112, 56);
			this.m_lblProperty.Name = "m_lblProperty";
			this.m_lblProperty.TabIndex = 8;
			this.m_lblProperty.Text = "label6";
			// 
			// m_lblValue
			// 
			this.m_lblValue.Location = new System.Drawing.Point(112, 80);
			this.m_lblValue.Name = "m_lblValue";
			this.m_lblValue.Size = new System.Drawing.Size(344, 104);
			this.m_lblValue.TabIndex = 9;
			this.m_lblValue.Text = "label6";
			// 
			// m_lblDescription
			// 
			this.m_lblDescription.Location = new System.Drawing.Point(112, 192);
			this.m_lblDescription.Name = "m_lblDescription";
			this.m_lblDescription.Size = new System.Drawing.Size(344, 96);
			this.m_lblDescription.TabIndex = 10;
			this.m_lblDescription.Text = "label6";
			// 
			// ValueViewer
			// 
			this.Controls.Add(this.m_lblDescription);
			this.Controls.Add(this.m_lblValue);
			this.Controls.Add(this.m_lblProperty);
			this.Controls.Add(this.m_lblType);
			this.Controls.Add(this.m_lblValueName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "ValueViewer";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.m_bottomPanel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.m_lblValueName, 0);
			this.Controls.SetChildIndex(this.m_lblType, 0);
			this.Controls.SetChildIndex(this.m_lblProperty, 0);
			this.Controls.SetChildIndex(this.m_lblValue, 0);
			this.Controls.SetChildIndex(this.m_lblDescription, 0);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The texts are copied once per call, so later changes to the target appear only after
		/// PopulateControl runs again.
		/// </summary>
		protected override bool PopulateControl()
		{
			if (!base.PopulateControl())
				return false;

			m_lblValueName.Text = Target.Name;
			m_lblType.Text = Target.TypeName;
			m_lblProperty.Text = Target.PropertyName;
			m_lblValue.Text = Target.ValueText;
			m_lblDescription.Text = Target.Description;
			return true;
		}
	}
}
