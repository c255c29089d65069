/*
 * Keeps back and forward navigation history over browsed nodes. NewObject records a navigation
 * made elsewhere. The two buttons move through the history and raise ObjectChanged with the node
 * to show. m_previousObjects is a stack with the most recent node at the end, m_nextObjects holds
 * the nearest forward node at index 0, and each button is enabled only while its list has entries.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SaveFileViewer2
{
	[DefaultEvent( "ObjectChanged" )]
	public class HistoryControl : System.Windows.Forms.UserControl
	{
		public event SelectedObjectChangedHandler ObjectChanged;

		private ArrayList m_previousObjects = new ArrayList();
		private ArrayList m_nextObjects = new ArrayList();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button m_btnPrevious;
		private System.Windows.Forms.Button m_btnNext;
		private BrowsingObject m_currentObject;

		public HistoryControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Passing the current node, by reference, does nothing. If the new node is the first
		/// forward entry, only that entry is used up; otherwise the whole forward history is
		/// dropped. For example, with back [A], current B and forward [C, D], NewObject(C) gives
		/// back [A, B], current C and forward [D].
		/// </summary>
		public void NewObject( BrowsingObject obj )
		{
			if ( m_currentObject == obj )
			{
				return;
			}
			if ( m_nextObjects.Count > 0 )
			{
				if ( m_nextObjects[0] == obj )
				{
					m_nextObjects.RemoveAt( 0 );
					m_btnNext.Enabled = m_nextObjects.Count > 0;
				}
				else
				{
					m_nextObjects.Clear();
					m_btnNext.Enabled = false;
				}
			}

			if ( m_currentObject != null )
			{
				m_previousObjects.Add( m_currentObject );
				m_btnPrevious.Enabled = true;
			}
			m_currentObject = obj;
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
			this.m_btnPrevious = new System.Windows.Forms.Button();
			this.m_btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btnPrevious
			// 
			this.m_btnPrevious.Enabled = false;
			this.m_btnPrevious.Location = new System.Drawing.Point(8, 8);
			this.m_btnPrevious.Name = "m_btnPrevious";
			this.m_btnPrevious.Size = new System.Drawing.Size(72, 24);
			this.m_btnPrevious.TabIndex = 0;
			this.m_btnPrevious.Text = "<--";
			this.m_btnPrevious.Click += new System.EventHandler(this.m_btnPrevious_Click);
			// 
			// m_btnNext
			// 
			this.m_btnNext.Enabled = false;
			this.m_btnNext.Location = new System.Drawing.Point(88, 8);
			this.m_btnNext.Name = "m_btnNext";
			this.m_btnNext.TabIndex = 1;
			this.m_btnNext.Text = "-->";
			this.m_btnNext.Click += new System.EventHandler(this.m_btnNext_Click);
			// 
			// HistoryControl
			// 
			this.Controls.Add(this.m_btnNext);
			this.Controls.Add(this.m_btnPrevious);
			this.Name = "HistoryControl";
			this.Size = new System.Drawing.Size(176, 40);
			this.ResumeLayout(false);

		}
		#endregion

		private void m_btnPrevious_Click(object sender, System.EventArgs e)
		{
			if ( m_previousObjects.Count == 0 )
			{
				return;
			}

			// Going back moves the current node to the front of the forward list and takes the
			// last back entry.
			m_nextObjects.Insert( 0, m_currentObject );
			int ndx = m_previousObjects.Count - 1;
			m_currentObject = (BrowsingObject)m_previousObjects[ndx];
			m_previousObjects.RemoveAt( ndx );
			// The current node is updated before the event is raised, so a handler that passes the
			// same node to NewObject returns early and the history is left unchanged.
			if ( ObjectChanged != null )
			{
				ObjectChanged( this, new ObjectBrowserEventArgs( m_currentObject ) );
			}
			m_btnPrevious.Enabled = m_previousObjects.Count > 0;
			m_btnNext.Enabled = true;
		}

		private void m_btnNext_Click(object sender, System.EventArgs e)
		{
			if ( m_nextObjects.Count == 0 )
			{
				return;
			}

			m_previousObjects.Add( m_currentObject );
			m_currentObject = (BrowsingObject)m_nextObjects[0];
			m_nextObjects.RemoveAt( 0 );
			if ( ObjectChanged != null )
			{
				ObjectChanged( this, new ObjectBrowserEventArgs( m_currentObject ) );
			}
			m_btnPrevious.Enabled = true;
			m_btnNext.Enabled = m_nextObjects.Count > 0;
		}
	}
}
