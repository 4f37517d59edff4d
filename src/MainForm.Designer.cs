namespace ChakrasEditor
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            levelEditor1 = new LevelEditor();
            tstCmds = new ToolStrip();
            tsbOpen = new ToolStripButton();
            tsbSave = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tstItems = new ToolStrip();
            tstCmds.SuspendLayout();
            SuspendLayout();
            // 
            // levelEditor1
            // 
            levelEditor1.CurrentItem = null;
            levelEditor1.Dirty = false;
            levelEditor1.Dock = DockStyle.Fill;
            levelEditor1.Location = new Point(0, 50);
            levelEditor1.Name = "levelEditor1";
            levelEditor1.Size = new Size(800, 631);
            levelEditor1.TabIndex = 0;
            // 
            // tstCmds
            // 
            tstCmds.Items.AddRange(new ToolStripItem[] { tsbOpen, tsbSave, toolStripSeparator1 });
            tstCmds.Location = new Point(0, 0);
            tstCmds.Name = "tstCmds";
            tstCmds.Size = new Size(800, 25);
            tstCmds.TabIndex = 1;
            tstCmds.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            tsbOpen.AutoToolTip = false;
            tsbOpen.Image = (Image)resources.GetObject("tsbOpen.Image");
            tsbOpen.ImageTransparentColor = Color.Magenta;
            tsbOpen.Name = "tsbOpen";
            tsbOpen.Size = new Size(65, 22);
            tsbOpen.Text = "&Open...";
            tsbOpen.Click += tsbOpen_Click;
            // 
            // tsbSave
            // 
            tsbSave.AutoToolTip = false;
            tsbSave.Image = (Image)resources.GetObject("tsbSave.Image");
            tsbSave.ImageTransparentColor = Color.Magenta;
            tsbSave.Name = "tsbSave";
            tsbSave.Size = new Size(60, 22);
            tsbSave.Text = "&Save...";
            tsbSave.Click += tsbSave_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tstItems
            // 
            tstItems.Location = new Point(0, 25);
            tstItems.Name = "tstItems";
            tstItems.Size = new Size(800, 25);
            tstItems.TabIndex = 2;
            tstItems.Text = "toolStrip1";
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(800, 681);
            Controls.Add(levelEditor1);
            Controls.Add(tstItems);
            Controls.Add(tstCmds);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Chakras - Level Editor";
            FormClosing += MainForm_FormClosing;
            Load += MainForm_Load;
            Resize += MainForm_Resize;
            tstCmds.ResumeLayout(false);
            tstCmds.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private LevelEditor levelEditor1;
        private System.Windows.Forms.ToolStrip tstCmds;
        private ToolStripButton tsbOpen;
        private ToolStripButton tsbSave;
        private ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip tstItems;
    }
}
