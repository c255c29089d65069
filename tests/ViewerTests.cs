/*
 * Drives the viewer window as a user would, with a fresh MainForm, shown in the constructor, and a
 * temporary save from SaveBuilder for each test; Dispose discards both. Actions that may open a
 * file dialog or a message box go through Run. Run polls the open forms from a Windows Forms
 * timer, answers the dialog or closes the box, and returns the box's text, so null means no error
 * was shown. Front, List and HelpText read what the form displays, and Select walks the tree by
 * node text so the form picks and shows a viewer.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Oblivion.SaveFile;
using SaveFileViewer2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SaveFileViewer.Tests
{
	/// <summary>
	/// Drives a shown MainForm through its own controls, found by name.
	/// </summary>
	public class ViewerTests : IDisposable
	{
		readonly string m_path = new SaveBuilder().BuildFile();
		readonly MainForm m_form = new MainForm();
		readonly string m_startMessage;

		public ViewerTests()
		{
			// Any message shown while the form starts is kept for StartShowsTheHelpText.
			m_startMessage = Run(m_form.Show);
		}

		public void Dispose()
		{
			m_form.Close();
			m_form.Dispose();
			File.Delete(m_path);
		}

		T Find<T>(string name) where T : Control
		{
			// Searches all nested controls and takes the first match; an unknown name throws.
			return (T)m_form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// ShowObject brings the viewer it picks to the front, the first of the form's controls.
		/// </summary>
		Viewer Front
		{
			get
			{
				return (Viewer)m_form.Controls[0];
			}
		}

		ListView List
		{
			get
			{
				// Only the front viewer's own children are searched, so a list in a hidden viewer
				// is never picked.
				return (ListView)Front.Controls.Find("m_list", false)[0];
			}
		}

		string HelpText
		{
			get
			{
				return Find<RichTextBox>("m_richText").Text;
			}
		}

		/// <summary>
		/// Runs an action as a user would: a file dialog it opens gets the answer typed into its
		/// file name box and is confirmed, a message box is closed and its text returned.
		/// </summary>
		static string Run(Action action, string answer = null)
		{
			string message = null;
			// A Windows Forms timer ticks on the UI thread, so it fires only while a modal dialog
			// runs its message loop or while DoEvents runs.
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// The dialog and message box forms are matched by type name, and the box's
					// text is read through a non-public field by reflection.
					if (form.GetType().Name == "DialogForm")
					{
						// The editable combo box is the file name box; clicking Open or Save after
						// typing the answer closes the dialog and lets the action go on.
						form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
						form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
						// One form is handled per tick; a later tick handles any form still open.
						return;
					}
					if (form.GetType().Name == "MessageBoxForm")
					{
						message = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			try
			{
				action();
				// Pumps pending messages once more, so a message box the action queued is met
				// before the timer goes.
				Application.DoEvents();
			}
			finally
			{
				// Disposing stops the timer, so it cannot answer a dialog opened by a later call.
				timer.Dispose();
			}
			return message;
		}

		string Open(string path)
		{
			return Run(Find<Button>("m_btnOpen").PerformClick, path);
		}

		void Select(params string[] names)
		{
			TreeView tree = Find<TreeView>("m_tree");
			TreeNode node = tree.Nodes[0];
			foreach (string name in names)
			{
				node = node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
			}
			// Setting SelectedNode makes the form choose and show a viewer, and no message box may
			// appear.
			Assert.Null(Run(() => tree.SelectedNode = node));
		}

		static string[] Cells(ListView list, int column)
		{
			return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
		}

		[Fact]
		public void StartShowsTheHelpText()
		{
			Assert.Null(m_startMessage);
			Assert.IsType<RichTextViewer>(Front);
			Assert.Contains("Save File Viewer", HelpText);
		}

		[Fact]
		public void OpenShowsTheSaveInTheTree()
		{
			Assert.Null(Open(m_path));

			TreeNode root = Find<TreeView>("m_tree").Nodes[0];
			Assert.Equal("Oblivion Save File", root.Text);
			Assert.Equal(new[] { "Header", "Preview", "Plugins", "Environment", "Records", "UnknownData", "FormIds", "WorldSpaceIds" },
				root.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal(new[] { "Book", "NPC", "Unknown record type 200" },
				root.Nodes[4].Nodes.Cast<TreeNode>().Select(n => n.Text));
		}

		[Fact]
		public void OpeningABadFileShowsTheLibrarysMessageAndKeepsTheWindow()
		{
			Open(m_path);
			SaveFile shown = m_form.SaveFile;
			string other = Path.GetTempFileName();
			File.WriteAllText(other, "not a save\0 but some text");

			// The message is the library's NotSaveFileException text, and the save already shown
			// stays loaded and browsable.
			Assert.Equal("The file is not a save game file.", Open(other));
			Assert.Same(shown, m_form.SaveFile);
			Select("Header");
			Assert.IsType<ObjectViewer>(Front);
			File.Delete(other);
		}

		[Fact]
		public void PickingANodeShowsItInTheViewerForItsKind()
		{
			Open(m_path);

			Select("Header");
			Assert.IsType<ObjectViewer>(Front);
			Select("FormIds");
			Assert.IsType<CollectionViewer>(Front);
			// Names walk down from the root, here Environment and then its TESClass child.
			Select("Environment", "TESClass");
			Assert.IsType<ByteArrayViewer>(Front);
			Select("Preview", "Image");
			Assert.IsType<ImageViewer>(Front);
			Select("Header", "Version");
			Assert.IsType<ValueViewer>(Front);
		}

		[Fact]
		public void CollectionListSortsByAColumnAndOpensARow()
		{
			Open(m_path);
			Select("Environment", "Globals");
			ListView list = List;
			// OnColumnClick is protected, so it is invoked by reflection to raise the click a
			// header would.
			MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);

			Assert.Equal(new[] { "Id", "Value" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
			Assert.Equal(2, list.Items.Count);
			// The first click sorts ascending by id, and the second reverses it.
			columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
			Assert.Equal(new[] { "00000010", "00000020" }, Cells(list, 0));
			columnClick.Invoke(list, new object[] { new ColumnClickEventArgs(0) });
			Assert.Equal(new[] { "00000020", "00000010" }, Cells(list, 0));

			// After the reverse sort row 1 holds id 0x10, and selecting it opens that global in a
			// new viewer.
			Assert.Null(Run(() => list.Items[1].Selected = true));
			Assert.Equal("Globals Item", Front.Target.Name);
			Assert.Equal(0x10, ((GlobalVariable)Front.Target.Obj).Id);
		}

		[Fact]
		public void ObjectListShowsEachPropertyAndOpensARow()
		{
			Open(m_path);
			Select("Header");
			ListView list = List;

			Assert.Equal(new[] { "Name", "Type", "Value", "Description" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
			Assert.Equal(new[] { "MagicText", "String", "TES4SAVEGAME", "Magic text that is used to verify that file is Oblivion save game file." },
				list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

			Assert.Null(Run(() => list.Items[1].Selected = true));
			Assert.IsType<ValueViewer>(Front);
			Assert.Equal("Version", Front.Target.PropertyName);
		}

		[Fact]
		public void ByteDataShowsAHexAndTextDumpAndSavesTheBytes()
		{
			Open(m_path);
			Select("Environment", "TESClass");

			string[] lines = Find<RichTextBox>("m_text").Text.Split('\n');
			Assert.Equal("Class data. Uknown format.", lines[0]);
			Assert.Equal("Length = 20", lines[1]);
			Assert.Equal("Offset     00 01 02 03 04 05 06 07   08 09 0A 0B 0C 0D 0E 0F     ASCII", lines[3]);
			Assert.Equal("00000000   41 42 43 00 45 46 47 48   49 4A 4B 4C 4D 4E 4F 50     ABC.EFGHIJKLMNOP", lines[5]);
			// The last row holds 4 of 20 bytes; the 12 missing take 3 characters each plus 2 for
			// the gap between groups, so 38 spaces keep the ASCII column aligned.
			Assert.Equal("00000010   51 52 53 54 " + new string(' ', 12 * 3 + 2) + "    QRST", lines[6]);

			string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");
			// The save dialog gets the target path, and the written file must equal the class
			// bytes.
			Assert.Null(Run(Find<Button>("m_btnSave").PerformClick, target));
			Assert.Equal(m_form.SaveFile.Environment.TESClass, File.ReadAllBytes(target));
			File.Delete(target);
		}

		[Fact]
		public void PreviewPictureAndSingleValuesAreShown()
		{
			Open(m_path);

			Select("Preview", "Image");
			// The picture box shows the very Image object from the preview.
			Assert.Same(m_form.SaveFile.Preview.Image, Find<PictureBox>("m_image").Image);

			Select("Preview", "CharacterName");
			Assert.Equal(new[] { "CharacterName", "String", "CharacterName", "Tester", "Player's character name." },
				new[] { "m_lblValueName", "m_lblType", "m_lblProperty", "m_lblValue", "m_lblDescription" }.Select(n => Find<Label>(n).Text));
		}

		[Fact]
		public void HistoryStepsBackToTheHelpPageAndForwardAgain()
		{
			Open(m_path);
			Select("Header");
			Select("FormIds");
			Button back = Find<Button>("m_btnPrevious");
			Button next = Find<Button>("m_btnNext");

			// History holds the help page, Header and FormIds; two steps back reach the help page,
			// leaving nothing further back.
			Assert.Null(Run(back.PerformClick));
			Assert.Equal("Header", Front.Target.Name);
			Assert.Null(Run(back.PerformClick));
			Assert.IsType<RichTextViewer>(Front);
			Assert.Contains("Save File Viewer", HelpText);
			Assert.False(back.Enabled);

			// Two steps forward return to FormIds, the newest entry, so Next is disabled.
			Assert.Null(Run(next.PerformClick));
			Assert.Equal("Header", Front.Target.Name);
			Assert.Null(Run(next.PerformClick));
			Assert.Equal("FormIds", Front.Target.Name);
			Assert.False(next.Enabled);
		}

		[Fact]
		public void HelpShowsTheHelpAgainAndOpensItsLink()
		{
			Open(m_path);
			Select("Header");

			Assert.Null(Run(Find<Button>("m_btnHelp").PerformClick));
			Assert.IsType<RichTextViewer>(Front);
			// Everything from the link's start to the end of the help text, trimmed, is taken as
			// the link.
			string link = HelpText.Substring(HelpText.IndexOf("https://")).Trim();

			// Mono starts no browser for a link, so Process.Start fails and the handler shows the error.
			string message = Run(() => typeof(RichTextBox).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Find<RichTextBox>("m_richText"), new object[] { new LinkClickedEventArgs(link) }));
			Assert.False(string.IsNullOrEmpty(message));
		}
	}
}
