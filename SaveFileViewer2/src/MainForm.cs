/*
 * Implements the main window of a save file viewer: the user opens a save file, browses its
 * structure and sees each selected item in a viewer chosen by the item's kind. The SaveFile setter
 * wraps the loaded file and hands it to the object browser. The browser, the history control, the
 * collection viewer and the object viewer all report selections through ObjectChanged.
 * ObjectChanged passes them to ShowObject, which picks one viewer, brings it to the front and
 * records the object in the history. Help text from an embedded RTF resource goes through the same
 * path, on load and from the Help button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Oblivion.SaveFile;

namespace SaveFileViewer2 {
    /// <summary>
    /// Oblivion save file viewer.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        #region Properties

        /// <summary>
        /// Gets and sets the <see cref="SaveFile"/> to display.
        /// </summary>
        public SaveFile SaveFile {
            get { return m_saveFile; }
            // Only the browser's target is replaced here; the viewers keep their current targets
            // until a new selection reaches ShowObject.
            set {
                m_saveFile = value;
                // The label passed here is the display name of the root object in the browser.
                m_browser.Target = new BrowsingObject(m_saveFile, "Oblivion Save File");
            }
        }
        #endregion

        #region Data

        /// <summary>
        /// Top panel.
        /// </summary>
        private System.Windows.Forms.Panel m_topPanel;

        /// <summary>
        /// Open button.
        /// </summary>
        private System.Windows.Forms.Button m_btnOpen;

        /// <summary>
        /// Open dialog.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog m_dlgOpenSaveFile;

        /// <summary>
        /// Save file.
        /// </summary>
        private SaveFile m_saveFile;

        /// <summary>
        /// Object browser.
        /// </summary>
        private ObjectBrowser m_browser;

        /// <summary>
        /// Splitter.
        /// </summary>
        private System.Windows.Forms.Splitter m_splitter;

        /// <summary>
        /// Collection viewer.
        /// </summary>
        private CollectionViewer m_collectionViewer;

        /// <summary>
        /// Object viewer.
        /// </summary>
        private ObjectViewer m_objectViewer;

        /// <summary>
        /// Image viewer.
        /// </summary>
        private ImageViewer m_imageViewer;

        /// <summary>
        /// Byte array viewer.
        /// </summary>
        private ByteArrayViewer m_byteArrayViewer;

        /// <summary>
        /// History control.
        /// </summary>
        private HistoryControl m_history;

        /// <summary>
        /// Value viewer.
        /// </summary>
        private ValueViewer m_valueViewer;

        /// <summary>
        /// Rich Text Format viewer.
        /// </summary>
        private RichTextViewer m_richViewer;

        /// <summary>
        /// Help button.
        /// </summary>
        private System.Windows.Forms.Button m_btnHelp;
        #endregion

        #region Construction and destruction

        /// <summary>
        /// Creates a new <see cref="MainForm"/>.
        /// </summary>
        public MainForm() {
            // Must run first, because the dialog used below is created inside InitializeComponent.
            InitializeComponent();
            // set initial directory to the Oblivion saves directory
            string obliv = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments)
                + "\\My Games\\Oblivion\\Saves\\";
            // If the game's saves folder is absent, the dialog falls back to the Documents folder
            // itself.
            if (Directory.Exists(obliv)) {
                m_dlgOpenSaveFile.InitialDirectory = obliv;
            }
            else {
                m_dlgOpenSaveFile.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            }
        }

        /// <summary>
        /// Disposes of the resources (other than memory) used by the <see cref="Control"/>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // components is only disposed when it was created and the call comes from Dispose
            // rather than a finalizer.
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Designer Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_topPanel = new System.Windows.Forms.Panel();
            this.m_history = new SaveFileViewer2.HistoryControl();
            this.m_btnOpen = new System.Windows.Forms.Button();
            this.m_dlgOpenSaveFile = new System.Windows.Forms.OpenFileDialog();
            this.m_browser = new SaveFileViewer2.ObjectBrowser();
            this.m_splitter = new System.Windows.Forms.Splitter();
            this.m_collectionViewer = new SaveFileViewer2.CollectionViewer();
            this.m_objectViewer = new SaveFileViewer2.ObjectViewer();
            this.m_imageViewer = new SaveFileViewer2.ImageViewer();
            this.m_byteArrayViewer = new SaveFileViewer2.ByteArrayViewer();
            this.m_valueViewer = new SaveFileViewer2.ValueViewer();
            this.m_richViewer = new SaveFileViewer2.RichTextViewer();
            this.m_btnHelp = new System.Windows.Forms.Button();
            this.m_topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_topPanel
            // 
            this.m_topPanel.Controls.Add(this.m_btnHelp);
            this.m_topPanel.Controls.Add(this.m_history);
            this.m_topPanel.Controls.Add(this.m_btnOpen);
            this.m_topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_topPanel.Location = new System.Drawing.Point(0, 0);
            this.m_topPanel.Name = "m_topPanel";
            this.m_topPanel.Size = new System.Drawing.Size(744, 40);
            this.m_topPanel.TabIndex = 2;
            // 
            // m_history
            // 
            this.m_history.Location = new System.Drawing.Point(88, 0);
            this.m_history.Name = "m_history";
            this.m_history.Size = new System.Drawing.Size(176, 40);
            this.m_history.TabIndex = 1;
            this.m_history.ObjectChanged += new SaveFileViewer2.SelectedObjectChangedHandler(this.ObjectChanged);
            // 
            // m_btnOpen
            // 
            this.m_btnOpen.Location = new System.Drawing.Point(8, 8);
            this.m_btnOpen.Name = "m_btnOpen";
            this.m_btnOpen.TabIndex = 0;
            this.m_btnOpen.Text = "Open...";
            this.m_btnOpen.Click += new System.EventHandler(this.m_btnOpen_Click);
            // 
            // m_dlgOpenSaveFile
            // 
            this.m_dlgOpenSaveFile.Filter = "Oblivion save files|*.ess|All files|*.*";
            this.m_dlgOpenSaveFile.Title = "Open Oblivion Save File";
            // 
            // m_browser
            // 
            this.m_browser.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_browser.Location = new System.Drawing.Point(0, 40);
            this.m_browser.Name = "m_browser";
            this.m_browser.Size = new System.Drawing.Size(150, 670);
            this.m_browser.TabIndex = 1;
            this.m_browser.Target = null;
            this.m_browser.ObjectChanged += new SaveFileViewer2.SelectedObjectChangedHandler(this.ObjectChanged);
            // 
            // m_splitter
            // 
            this.m_splitter.Location = new System.Drawing.Point(150, 40);
            this.m_splitter.Name = "m_splitter";
            this.m_splitter.Size = new System.Drawing.Size(3, 670);
            this.m_splitter.TabIndex = 3;
            this.m_splitter.TabStop = false;
            // 
            // m_collectionViewer
            // 
            this.m_collectionViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_collectionViewer.Location = new System.Drawing.Point(153, 40);
            this.m_collectionViewer.Name = "m_collectionViewer";
            this.m_collectionViewer.Size = new System.Drawing.Size(591, 670);
            this.m_collectionViewer.TabIndex = 4;
            this.m_collectionViewer.Target = null;
            this.m_collectionViewer.ObjectChanged += new SaveFileViewer2.SelectedObjectChangedHandler(this.ObjectChanged);
            // 
            // m_objectViewer
            // 
            this.m_objectViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_objectViewer.Location = new System.Drawing.Point(153, 40);
            this.m_objectViewer.Name = "m_objectViewer";
            this.m_objectViewer.Size = new System.Drawing.Size(591, 670);
            this.m_objectViewer.TabIndex = 5;
            this.m_objectViewer.Target = null;
            this.m_objectViewer.ObjectChanged += new SaveFileViewer2.SelectedObjectChangedHandler(this.ObjectChanged);
            // 
            // m_imageViewer
            // 
            this.m_imageViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_imageViewer.Location = new System.Drawing.Point(153, 40);
            this.m_imageViewer.Name = "m_imageViewer";
            this.m_imageViewer.Size = new System.Drawing.Size(591, 670);
            this.m_imageViewer.TabIndex = 6;
            this.m_imageViewer.Target = null;
            // 
            // m_byteArrayViewer
            // 
            this.m_byteArrayViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_byteArrayViewer.Location = new System.Drawing.Point(0, 0);
            this.m_byteArrayViewer.Name = "m_byteArrayViewer";
            this.m_byteArrayViewer.Size = new System.Drawing.Size(744, 710);
            this.m_byteArrayViewer.TabIndex = 7;
            this.m_byteArrayViewer.Target = null;
            // 
            // m_valueViewer
            // 
            this.m_valueViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_valueViewer.Location = new System.Drawing.Point(0, 0);
            this.m_valueViewer.Name = "m_valueViewer";
            this.m_valueViewer.Size = new System.Drawing.Size(744, 710);
            this.m_valueViewer.TabIndex = 8;
            this.m_valueViewer.Target = null;
            // 
            // m_richViewer
            // 
            this.m_richViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_richViewer.Location = new System.Drawing.Point(153, 40);
            this.m_richViewer.Name = "m_richViewer";
            this.m_richViewer.Size = new System.Drawing.Size(591, 670);
            this.m_richViewer.TabIndex = 9;
            this.m_richViewer.Target = null;
            // 
            // m_btnHelp
            // 
            this.m_btnHelp.Location = new System.Drawing.Point(264, 8);
            this.m_btnHelp.Name = "m_btnHelp";
            this.m_btnHelp.TabIndex = 2;
            this.m_btnHelp.Text = "Help";
            this.m_btnHelp.Click += new System.EventHandler(this.m_btnHelp_Click);
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(744, 710);
            this.Controls.Add(this.m_richViewer);
            this.Controls.Add(this.m_imageViewer);
            this.Controls.Add(this.m_objectViewer);
            this.Controls.Add(this.m_collectionViewer);
            this.Controls.Add(this.m_splitter);
            this.Controls.Add(this.m_browser);
            this.Controls.Add(this.m_topPanel);
            this.Controls.Add(this.m_valueViewer);
            this.Controls.Add(this.m_byteArrayViewer);
            this.Name = "MainForm";
            this.Text = "Oblivion Save File Viewer 2.0";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.m_topPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Program entry point.
        /// </summary>
        [STAThread]
        static void Main() {
            // Runs the message loop on this STA thread and returns only when the form closes.
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Handles Open button click events.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void m_btnOpen_Click(object sender, System.EventArgs e) {
            try {
                // Cancelling the dialog leaves the current file in place.
                if (m_dlgOpenSaveFile.ShowDialog(this) == DialogResult.OK) {
                    // The property is assigned only after the constructor returns, so a file that
                    // fails to load leaves the previous file and browser target unchanged.
                    SaveFile = new SaveFile(m_dlgOpenSaveFile.FileName);
                }
            }
            catch (Exception x) {
                // Any failure from the dialog or the load is shown to the user instead of ending
                // the program.
                ErrorMessageBox.Show(this, x);
            }
        }

        /// <summary>
        /// Handles object browser <see cref="ObjectChanged"/> events.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void ObjectChanged(object sender, ObjectBrowserEventArgs e) {
            try {
                // Every selection source wired up in InitializeComponent ends here, so viewer
                // choice stays in one place.
                ShowObject(e.BrowsingObject);
            }
            catch (Exception x) {
                ErrorMessageBox.Show(this, x);
            }
        }

        /// <summary>
        /// Handles Load events.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void MainForm_Load(object sender, System.EventArgs e) {
            try {
                // Help is the first thing shown at startup, before any save file is opened.
                ShowHelp();
            }
            catch (Exception x) {
                ErrorMessageBox.Show(this, x);
            }
        }

        /// <summary>
        /// Handles Help button click events.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        private void m_btnHelp_Click(object sender, System.EventArgs e) {
            try {
                ShowHelp();
            }
            catch (Exception x) {
                ErrorMessageBox.Show(this, x);
            }
        }

        /// <summary>
        /// Shows the help information.
        /// </summary>
        private void ShowHelp() {
            System.Type tp = this.GetType();
            // The resource name is built from this form's namespace, giving
            // "SaveFileViewer2.Help.rtf"; a null stream means no such resource is embedded.
            Stream str = tp.Assembly.GetManifestResourceStream(tp.Namespace + ".Help.rtf");
            if (str == null) {
                // The throw reaches the caller's catch block, which shows it in a message box.
                throw new ApplicationException("Help.rtf resource not found.");
            }
            // The stream stays open: the history can show this object again, and the viewer
            // reads it from the start each time.
            ShowObject(new RtfBrowsingObject(str, "HelpObject"));
        }


        /// <summary>
        /// Shows the given <see cref="BrowsingObject"/>.
        /// </summary>
        /// <remarks>
        /// The object will be displayed in the appropriate viewer. The viewer
        /// will be brought to the front.
        /// </remarks>
        /// <param name="obj">The object to show.</param>
        private void ShowObject(BrowsingObject obj) {
            // A null selection changes nothing, and the history is not updated.
            if (obj == null) {
                return;
            }
            // The checks run in order and the first match wins. For example, an object that is
            // both RTF and a collection goes to the rich text viewer. Only objects that match none
            // of the flags are split by child count.
            if (obj.IsRtf) {
                m_richViewer.Target = obj;
                m_richViewer.BringToFront();
            }
            else if (obj.IsCollection) {
                m_collectionViewer.Target = obj;
                m_collectionViewer.BringToFront();
            }
            else if (obj.IsByteArray) {
                // All viewers are docked to fill and stacked, so BringToFront decides which one is
                // visible; the others keep their last target.
                m_byteArrayViewer.Target = obj;
                m_byteArrayViewer.BringToFront();
            }
            else if (obj.IsImage) {
                m_imageViewer.Target = obj;
                m_imageViewer.BringToFront();
            }
            else if (obj.Childs.Count == 0) {
                m_valueViewer.Target = obj;
                m_valueViewer.BringToFront();
            }
            else {
                // Objects with children that are not collections, byte arrays, images or RTF use
                // the general object viewer.
                m_objectViewer.Target = obj;
                m_objectViewer.BringToFront();
            }
            // Every object that reaches a viewer, help included, is added to the history.
            m_history.NewObject(obj);
        }

    }
}
