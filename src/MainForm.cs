/*
 * Main window that builds one palette button per item and passes the chosen item to the level
 * editor. It also opens and saves levels as text files. Opening and closing both first ask to save
 * unsaved changes. The save path clears the editor's Dirty flag only after the file is written,
 * which is how the prompt learns whether saving succeeded. The folder last used by either dialog
 * is kept for the next one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ChakrasEditor
{
    public partial class MainForm : Form
    {
        private const string FILE_FILTER = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
        /// <summary>
        /// Null leaves the file dialogs at their default folder.
        /// </summary>
        private string _lastFolder;

        public MainForm()
        {
            InitializeComponent();
            // Preset only when this folder exists on the current machine.
            if (Directory.Exists(@"D:\MyDocs\_ReallyMine\Software\Chakras\Speccy attempt with Sam Sample\txt"))
            {
                _lastFolder = @"D:\MyDocs\_ReallyMine\Software\Chakras\Speccy attempt with Sam Sample\txt";
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            InitItemButtons(this.tstItems);
            this.levelEditor1.SetLevel(new Level());
        }

        private void InitItemButtons(ToolStrip tst)
        {
            foreach (var i in Item.GetAllItems())
            {
                ToolStripButton toolStripButton = new ToolStripButton();
                toolStripButton.Tag = i;
                toolStripButton.ToolTipText = i.ToString();
                toolStripButton.Paint += ItemToolStripButton_Paint;
                toolStripButton.Click += ItemToolStripButton_Click;
                tst.Items.Add(toolStripButton);

                // Clicking Wall as it is added makes it the checked, current item from the start.
                if (i == Item.Wall) toolStripButton.PerformClick();
            }
        }

        private void ItemToolStripButton_Click(object sender, EventArgs e)
        {
            var tsb = sender as ToolStripButton;
            foreach (ToolStripButton tsb2 in this.tstItems.Items)
            {
                // Exactly one button ends up checked: the one clicked.
                tsb2.Checked = tsb2 == tsb;
            }
            this.levelEditor1.CurrentItem = tsb.Tag as Item;
        }

        private void ItemToolStripButton_Paint(object sender, PaintEventArgs e)
        {
            var tsb = sender as ToolStripButton;
            var item = tsb.Tag as Item;
            // The 4-pixel inset leaves a margin of the button's own drawing visible around the
            // swatch.
            ItemRenderer.DrawItem(item, e.Graphics, tsb.Font, 4, 4, tsb.Width - 8, tsb.Height - 8);
        }

        private void DebounceEditor()
        {
            // Disabling the editor while DoEvents drains queued messages drops mouse input left
            // over from a dialog or a resize, so that input cannot paint cells.
            this.levelEditor1.Enabled = false;
            Application.DoEvents();
            this.levelEditor1.Enabled = true;
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            PromptToOpenFile();
        }

        private void PromptToOpenFile()
        {
            // Stops here if the user cancels or the save fails, keeping the current level.
            if (!PromptToSaveIfDirty()) return;

            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    ofd.DefaultExt = "txt";
                    ofd.InitialDirectory = _lastFolder;
                    ofd.Filter = FILE_FILTER;
                    // Any result other than Cancel is treated as a chosen file.
                    if (ofd.ShowDialog(this) != DialogResult.Cancel)
                    {
                        // If loading throws, the catch below reports it, and the current level and
                        // folder stay as they were.
                        this.levelEditor1.SetLevel(Level.FromFile(ofd.FileName));
                        _lastFolder = Path.GetDirectoryName(ofd.FileName);
                        DebounceEditor();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowBox(this, ex.Message);
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            PromptToSaveFile();
        }

        private void PromptToSaveFile()
        {
            try
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.DefaultExt = "txt";
                    sfd.InitialDirectory = _lastFolder;
                    sfd.Filter = FILE_FILTER;
                    if (sfd.ShowDialog(this) != DialogResult.Cancel)
                    {
                        File.WriteAllText(sfd.FileName, this.levelEditor1.GetLevelInTextFormat());
                        _lastFolder = Path.GetDirectoryName(sfd.FileName);
                        // Cleared only after the write succeeds; a failed write keeps Dirty set,
                        // so PromptToSaveIfDirty reports the save as not done.
                        this.levelEditor1.Dirty = false;
                        DebounceEditor();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowBox(this, ex.Message);
            }
        }

        private void ShowBox(Form parent, string msg)
        {
            // The form's title serves as the message box caption.
            MessageBox.Show(parent, msg, Text);
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            DebounceEditor();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!PromptToSaveIfDirty()) 
            { 
                // Cancelling here keeps the window open with the level intact.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when the caller may drop the current level: nothing is unsaved, the user
        /// chose No, or the user chose Yes and the save succeeded. Cancel returns false.
        /// </summary>
        private bool PromptToSaveIfDirty()
        {
            if (this.levelEditor1.Dirty)
            {
                DialogResult result = MessageBox.Show(this, "Save changes to the current level?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    return false;
                }
                else if (result == DialogResult.Yes)
                {
                    // Saving goes through the toolbar button, so a cancelled save dialog or a
                    // failed write leaves Dirty set and this returns false.
                    tsbSave.PerformClick();
                    return !this.levelEditor1.Dirty;
                }
                else return true;
            }
            else return true;
        }
    }
}
