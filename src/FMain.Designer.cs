namespace CPKAudioMixer
{
    partial class FMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMain));
            this.btnExtractAudio = new System.Windows.Forms.Button();
            this.txtOpenVideo = new System.Windows.Forms.TextBox();
            this.btnOpenVideo = new System.Windows.Forms.Button();
            this.ofdOpen = new System.Windows.Forms.OpenFileDialog();
            this.msMainMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguagesEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguagesItalian = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguagesSpanish = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguagesPortugues = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpGitHub = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.rbActionImportAudio = new System.Windows.Forms.RadioButton();
            this.rbActionExtractAudio = new System.Windows.Forms.RadioButton();
            this.gbVideoFile = new System.Windows.Forms.GroupBox();
            this.lbSaveVideo = new System.Windows.Forms.Label();
            this.txtSaveVideo = new System.Windows.Forms.TextBox();
            this.btnSaveVideo = new System.Windows.Forms.Button();
            this.lbOpenVideo = new System.Windows.Forms.Label();
            this.gbAudioFile = new System.Windows.Forms.GroupBox();
            this.lbExtractAudio = new System.Windows.Forms.Label();
            this.txtExtractAudio = new System.Windows.Forms.TextBox();
            this.lbImportAudio = new System.Windows.Forms.Label();
            this.txtImportAudio = new System.Windows.Forms.TextBox();
            this.btnImportAudio = new System.Windows.Forms.Button();
            this.ssStatusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslStatusText = new System.Windows.Forms.ToolStripStatusLabel();
            this.sfdSave = new System.Windows.Forms.SaveFileDialog();
            this.opfImport = new System.Windows.Forms.OpenFileDialog();
            this.msMainMenu.SuspendLayout();
            this.gbAction.SuspendLayout();
            this.gbVideoFile.SuspendLayout();
            this.gbAudioFile.SuspendLayout();
            this.ssStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExtractAudio
            // 
            this.btnExtractAudio.Enabled = false;
            this.btnExtractAudio.Location = new System.Drawing.Point(243, 71);
            this.btnExtractAudio.Name = "btnExtractAudio";
            this.btnExtractAudio.Size = new System.Drawing.Size(100, 23);
            this.btnExtractAudio.TabIndex = 5;
            this.btnExtractAudio.Tag = "";
            this.btnExtractAudio.Text = "&Extract";
            this.btnExtractAudio.UseVisualStyleBackColor = true;
            this.btnExtractAudio.Click += new System.EventHandler(this.btnExtractAudio_Click);
            // 
            // txtOpenVideo
            // 
            this.txtOpenVideo.BackColor = System.Drawing.SystemColors.Window;
            this.txtOpenVideo.Location = new System.Drawing.Point(6, 33);
            this.txtOpenVideo.Name = "txtOpenVideo";
            this.txtOpenVideo.ReadOnly = true;
            this.txtOpenVideo.Size = new System.Drawing.Size(232, 20);
            this.txtOpenVideo.TabIndex = 1;
            // 
            // btnOpenVideo
            // 
            this.btnOpenVideo.Location = new System.Drawing.Point(244, 31);
            this.btnOpenVideo.Name = "btnOpenVideo";
            this.btnOpenVideo.Size = new System.Drawing.Size(100, 23);
            this.btnOpenVideo.TabIndex = 2;
            this.btnOpenVideo.Tag = "";
            this.btnOpenVideo.Text = "&Open";
            this.btnOpenVideo.UseVisualStyleBackColor = true;
            this.btnOpenVideo.Click += new System.EventHandler(this.btnOpenVideo_Click);
            // 
            // msMainMenu
            // 
            this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiLanguages,
            this.tsmiHelp});
            this.msMainMenu.Location = new System.Drawing.Point(0, 0);
            this.msMainMenu.Name = "msMainMenu";
            this.msMainMenu.Size = new System.Drawing.Size(364, 24);
            this.msMainMenu.TabIndex = 0;
            this.msMainMenu.Text = "msMainMenu";
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFileExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(37, 20);
            this.tsmiFile.Tag = "";
            this.tsmiFile.Text = "&File";
            // 
            // tsmiFileExit
            // 
            this.tsmiFileExit.Image = ((System.Drawing.Image)(resources.GetObject("tsmiFileExit.Image")));
            this.tsmiFileExit.Name = "tsmiFileExit";
            this.tsmiFileExit.Size = new System.Drawing.Size(180, 22);
            this.tsmiFileExit.Tag = "";
            this.tsmiFileExit.Text = "&Exit";
            this.tsmiFileExit.Click += new System.EventHandler(this.tsmiFileExit_Click);
            // 
            // tsmiLanguages
            // 
            this.tsmiLanguages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLanguagesEnglish,
            this.tsmiLanguagesItalian,
            this.tsmiLanguagesSpanish,
            this.tsmiLanguagesPortugues});
            this.tsmiLanguages.Name = "tsmiLanguages";
            this.tsmiLanguages.Size = new System.Drawing.Size(76, 20);
            this.tsmiLanguages.Tag = "";
            this.tsmiLanguages.Text = "&Languages";
            // 
            // tsmiLanguagesEnglish
            // 
            this.tsmiLanguagesEnglish.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLanguagesEnglish.Image")));
            this.tsmiLanguagesEnglish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLanguagesEnglish.Name = "tsmiLanguagesEnglish";
            this.tsmiLanguagesEnglish.Size = new System.Drawing.Size(180, 22);
            this.tsmiLanguagesEnglish.Tag = "en";
            this.tsmiLanguagesEnglish.Text = "&English (EN)";
            this.tsmiLanguagesEnglish.Click += new System.EventHandler(this.tsmiFileLanguageChange_Click);
            // 
            // tsmiLanguagesItalian
            // 
            this.tsmiLanguagesItalian.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLanguagesItalian.Image")));
            this.tsmiLanguagesItalian.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLanguagesItalian.Name = "tsmiLanguagesItalian";
            this.tsmiLanguagesItalian.Size = new System.Drawing.Size(180, 22);
            this.tsmiLanguagesItalian.Tag = "it";
            this.tsmiLanguagesItalian.Text = "&Italiano (IT)";
            this.tsmiLanguagesItalian.Click += new System.EventHandler(this.tsmiFileLanguageChange_Click);
            // 
            // tsmiLanguagesSpanish
            // 
            this.tsmiLanguagesSpanish.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLanguagesSpanish.Image")));
            this.tsmiLanguagesSpanish.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLanguagesSpanish.Name = "tsmiLanguagesSpanish";
            this.tsmiLanguagesSpanish.Size = new System.Drawing.Size(180, 22);
            this.tsmiLanguagesSpanish.Tag = "es";
            this.tsmiLanguagesSpanish.Text = "E&spañol (ES)";
            this.tsmiLanguagesSpanish.Click += new System.EventHandler(this.tsmiFileLanguageChange_Click);
            // 
            // tsmiLanguagesPortugues
            // 
            this.tsmiLanguagesPortugues.Image = ((System.Drawing.Image)(resources.GetObject("tsmiLanguagesPortugues.Image")));
            this.tsmiLanguagesPortugues.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsmiLanguagesPortugues.Name = "tsmiLanguagesPortugues";
            this.tsmiLanguagesPortugues.Size = new System.Drawing.Size(180, 22);
            this.tsmiLanguagesPortugues.Tag = "pt";
            this.tsmiLanguagesPortugues.Text = "&Português (PT)";
            this.tsmiLanguagesPortugues.Click += new System.EventHandler(this.tsmiFileLanguageChange_Click);
            // 
            // tsmiHelp
            // 
            this.tsmiHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiHelpReadme,
            this.tsmiHelpGitHub,
            this.tsmiHelpAbout});
            this.tsmiHelp.Name = "tsmiHelp";
            this.tsmiHelp.Size = new System.Drawing.Size(44, 20);
            this.tsmiHelp.Tag = "";
            this.tsmiHelp.Text = "&Help";
            // 
            // tsmiHelpReadme
            // 
            this.tsmiHelpReadme.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHelpReadme.Image")));
            this.tsmiHelpReadme.Name = "tsmiHelpReadme";
            this.tsmiHelpReadme.Size = new System.Drawing.Size(180, 22);
            this.tsmiHelpReadme.Tag = "";
            this.tsmiHelpReadme.Text = "&Readme";
            this.tsmiHelpReadme.Click += new System.EventHandler(this.tsmiHelpReadme_Click);
            // 
            // tsmiHelpGitHub
            // 
            this.tsmiHelpGitHub.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHelpGitHub.Image")));
            this.tsmiHelpGitHub.Name = "tsmiHelpGitHub";
            this.tsmiHelpGitHub.Size = new System.Drawing.Size(180, 22);
            this.tsmiHelpGitHub.Text = "GitHub";
            this.tsmiHelpGitHub.Click += new System.EventHandler(this.tsmiHelpGitHub_Click);
            // 
            // tsmiHelpAbout
            // 
            this.tsmiHelpAbout.Image = ((System.Drawing.Image)(resources.GetObject("tsmiHelpAbout.Image")));
            this.tsmiHelpAbout.Name = "tsmiHelpAbout";
            this.tsmiHelpAbout.Size = new System.Drawing.Size(180, 22);
            this.tsmiHelpAbout.Tag = "";
            this.tsmiHelpAbout.Text = "&About";
            this.tsmiHelpAbout.Click += new System.EventHandler(this.tsmiHelpAbout_Click);
            // 
            // gbAction
            // 
            this.gbAction.Controls.Add(this.rbActionImportAudio);
            this.gbAction.Controls.Add(this.rbActionExtractAudio);
            this.gbAction.Location = new System.Drawing.Point(9, 27);
            this.gbAction.Name = "gbAction";
            this.gbAction.Size = new System.Drawing.Size(350, 45);
            this.gbAction.TabIndex = 1;
            this.gbAction.TabStop = false;
            this.gbAction.Tag = "";
            this.gbAction.Text = "Action:";
            // 
            // rbActionImportAudio
            // 
            this.rbActionImportAudio.Location = new System.Drawing.Point(177, 17);
            this.rbActionImportAudio.Name = "rbActionImportAudio";
            this.rbActionImportAudio.Size = new System.Drawing.Size(166, 20);
            this.rbActionImportAudio.TabIndex = 1;
            this.rbActionImportAudio.Tag = "";
            this.rbActionImportAudio.Text = "&Import audio";
            this.rbActionImportAudio.UseVisualStyleBackColor = true;
            this.rbActionImportAudio.CheckedChanged += new System.EventHandler(this.rbChangeAction_CheckedChanged);
            this.rbActionImportAudio.Click += new System.EventHandler(this.rbChangeAction_CheckedChanged);
            // 
            // rbActionExtractAudio
            // 
            this.rbActionExtractAudio.Checked = true;
            this.rbActionExtractAudio.Location = new System.Drawing.Point(6, 17);
            this.rbActionExtractAudio.Name = "rbActionExtractAudio";
            this.rbActionExtractAudio.Size = new System.Drawing.Size(166, 20);
            this.rbActionExtractAudio.TabIndex = 0;
            this.rbActionExtractAudio.TabStop = true;
            this.rbActionExtractAudio.Tag = "";
            this.rbActionExtractAudio.Text = "&Extract audio";
            this.rbActionExtractAudio.UseVisualStyleBackColor = true;
            this.rbActionExtractAudio.CheckedChanged += new System.EventHandler(this.rbChangeAction_CheckedChanged);
            this.rbActionExtractAudio.Click += new System.EventHandler(this.rbChangeAction_CheckedChanged);
            // 
            // gbVideoFile
            // 
            this.gbVideoFile.Controls.Add(this.lbSaveVideo);
            this.gbVideoFile.Controls.Add(this.txtSaveVideo);
            this.gbVideoFile.Controls.Add(this.btnSaveVideo);
            this.gbVideoFile.Controls.Add(this.lbOpenVideo);
            this.gbVideoFile.Controls.Add(this.txtOpenVideo);
            this.gbVideoFile.Controls.Add(this.btnOpenVideo);
            this.gbVideoFile.Location = new System.Drawing.Point(9, 78);
            this.gbVideoFile.Name = "gbVideoFile";
            this.gbVideoFile.Size = new System.Drawing.Size(350, 100);
            this.gbVideoFile.TabIndex = 2;
            this.gbVideoFile.TabStop = false;
            this.gbVideoFile.Tag = "";
            this.gbVideoFile.Text = "Video file:";
            // 
            // lbSaveVideo
            // 
            this.lbSaveVideo.Location = new System.Drawing.Point(6, 56);
            this.lbSaveVideo.Name = "lbSaveVideo";
            this.lbSaveVideo.Size = new System.Drawing.Size(232, 15);
            this.lbSaveVideo.TabIndex = 3;
            this.lbSaveVideo.Tag = "";
            this.lbSaveVideo.Text = "Modded video:";
            // 
            // txtSaveVideo
            // 
            this.txtSaveVideo.BackColor = System.Drawing.SystemColors.Window;
            this.txtSaveVideo.Location = new System.Drawing.Point(6, 73);
            this.txtSaveVideo.Name = "txtSaveVideo";
            this.txtSaveVideo.ReadOnly = true;
            this.txtSaveVideo.Size = new System.Drawing.Size(232, 20);
            this.txtSaveVideo.TabIndex = 4;
            // 
            // btnSaveVideo
            // 
            this.btnSaveVideo.Enabled = false;
            this.btnSaveVideo.Location = new System.Drawing.Point(244, 71);
            this.btnSaveVideo.Name = "btnSaveVideo";
            this.btnSaveVideo.Size = new System.Drawing.Size(100, 23);
            this.btnSaveVideo.TabIndex = 5;
            this.btnSaveVideo.Tag = "";
            this.btnSaveVideo.Text = "&Save";
            this.btnSaveVideo.UseVisualStyleBackColor = true;
            this.btnSaveVideo.Click += new System.EventHandler(this.btnSaveVideo_Click);
            // 
            // lbOpenVideo
            // 
            this.lbOpenVideo.Location = new System.Drawing.Point(6, 16);
            this.lbOpenVideo.Name = "lbOpenVideo";
            this.lbOpenVideo.Size = new System.Drawing.Size(232, 15);
            this.lbOpenVideo.TabIndex = 0;
            this.lbOpenVideo.Tag = "";
            this.lbOpenVideo.Text = "Original video:";
            // 
            // gbAudioFile
            // 
            this.gbAudioFile.Controls.Add(this.lbExtractAudio);
            this.gbAudioFile.Controls.Add(this.txtExtractAudio);
            this.gbAudioFile.Controls.Add(this.lbImportAudio);
            this.gbAudioFile.Controls.Add(this.txtImportAudio);
            this.gbAudioFile.Controls.Add(this.btnExtractAudio);
            this.gbAudioFile.Controls.Add(this.btnImportAudio);
            this.gbAudioFile.Location = new System.Drawing.Point(9, 184);
            this.gbAudioFile.Name = "gbAudioFile";
            this.gbAudioFile.Size = new System.Drawing.Size(350, 100);
            this.gbAudioFile.TabIndex = 3;
            this.gbAudioFile.TabStop = false;
            this.gbAudioFile.Tag = "";
            this.gbAudioFile.Text = "Audio file:";
            // 
            // lbExtractAudio
            // 
            this.lbExtractAudio.Location = new System.Drawing.Point(6, 56);
            this.lbExtractAudio.Name = "lbExtractAudio";
            this.lbExtractAudio.Size = new System.Drawing.Size(232, 15);
            this.lbExtractAudio.TabIndex = 3;
            this.lbExtractAudio.Tag = "";
            this.lbExtractAudio.Text = "Extract audio file in:";
            // 
            // txtExtractAudio
            // 
            this.txtExtractAudio.BackColor = System.Drawing.SystemColors.Window;
            this.txtExtractAudio.Location = new System.Drawing.Point(6, 73);
            this.txtExtractAudio.Name = "txtExtractAudio";
            this.txtExtractAudio.ReadOnly = true;
            this.txtExtractAudio.Size = new System.Drawing.Size(232, 20);
            this.txtExtractAudio.TabIndex = 4;
            // 
            // lbImportAudio
            // 
            this.lbImportAudio.Location = new System.Drawing.Point(6, 16);
            this.lbImportAudio.Name = "lbImportAudio";
            this.lbImportAudio.Size = new System.Drawing.Size(232, 15);
            this.lbImportAudio.TabIndex = 0;
            this.lbImportAudio.Tag = "";
            this.lbImportAudio.Text = "Import audio file from:";
            // 
            // txtImportAudio
            // 
            this.txtImportAudio.BackColor = System.Drawing.SystemColors.Window;
            this.txtImportAudio.Location = new System.Drawing.Point(6, 33);
            this.txtImportAudio.Name = "txtImportAudio";
            this.txtImportAudio.ReadOnly = true;
            this.txtImportAudio.Size = new System.Drawing.Size(232, 20);
            this.txtImportAudio.TabIndex = 1;
            // 
            // btnImportAudio
            // 
            this.btnImportAudio.Enabled = false;
            this.btnImportAudio.Location = new System.Drawing.Point(244, 31);
            this.btnImportAudio.Name = "btnImportAudio";
            this.btnImportAudio.Size = new System.Drawing.Size(100, 23);
            this.btnImportAudio.TabIndex = 2;
            this.btnImportAudio.Tag = "";
            this.btnImportAudio.Text = "&Import";
            this.btnImportAudio.UseVisualStyleBackColor = true;
            this.btnImportAudio.Click += new System.EventHandler(this.btnImportAudio_Click);
            // 
            // ssStatusStrip
            // 
            this.ssStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatusText});
            this.ssStatusStrip.Location = new System.Drawing.Point(0, 290);
            this.ssStatusStrip.Name = "ssStatusStrip";
            this.ssStatusStrip.Size = new System.Drawing.Size(364, 22);
            this.ssStatusStrip.TabIndex = 4;
            this.ssStatusStrip.Text = "ssStatusStrip";
            // 
            // tsslStatusText
            // 
            this.tsslStatusText.Name = "tsslStatusText";
            this.tsslStatusText.Size = new System.Drawing.Size(64, 17);
            this.tsslStatusText.Tag = "";
            this.tsslStatusText.Text = "Status: OK.";
            // 
            // FMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 312);
            this.Controls.Add(this.ssStatusStrip);
            this.Controls.Add(this.gbAudioFile);
            this.Controls.Add(this.gbVideoFile);
            this.Controls.Add(this.gbAction);
            this.Controls.Add(this.msMainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMainMenu;
            this.MaximizeBox = false;
            this.Name = "FMain";
            this.Tag = "CPK Audio Mixer (v%1% %2%)";
            this.Text = "CPK Audio Mixer";
            this.msMainMenu.ResumeLayout(false);
            this.msMainMenu.PerformLayout();
            this.gbAction.ResumeLayout(false);
            this.gbVideoFile.ResumeLayout(false);
            this.gbVideoFile.PerformLayout();
            this.gbAudioFile.ResumeLayout(false);
            this.gbAudioFile.PerformLayout();
            this.ssStatusStrip.ResumeLayout(false);
            this.ssStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtOpenVideo;
        private System.Windows.Forms.OpenFileDialog ofdOpen;
        private System.Windows.Forms.MenuStrip msMainMenu;
        private System.Windows.Forms.TextBox txtSaveVideo;
        private System.Windows.Forms.TextBox txtExtractAudio;
        private System.Windows.Forms.TextBox txtImportAudio;
        private System.Windows.Forms.StatusStrip ssStatusStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguagesEnglish;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguagesSpanish;
        private System.Windows.Forms.SaveFileDialog sfdSave;
        public System.Windows.Forms.ToolStripMenuItem tsmiFile;
        public System.Windows.Forms.GroupBox gbAction;
        public System.Windows.Forms.RadioButton rbActionImportAudio;
        public System.Windows.Forms.RadioButton rbActionExtractAudio;
        public System.Windows.Forms.ToolStripMenuItem tsmiFileExit;
        public System.Windows.Forms.ToolStripMenuItem tsmiLanguages;
        public System.Windows.Forms.ToolStripMenuItem tsmiHelp;
        public System.Windows.Forms.ToolStripMenuItem tsmiHelpAbout;
        public System.Windows.Forms.Button btnExtractAudio;
        public System.Windows.Forms.Button btnOpenVideo;
        public System.Windows.Forms.GroupBox gbVideoFile;
        public System.Windows.Forms.Label lbSaveVideo;
        public System.Windows.Forms.Button btnSaveVideo;
        public System.Windows.Forms.Label lbOpenVideo;
        public System.Windows.Forms.GroupBox gbAudioFile;
        public System.Windows.Forms.Label lbExtractAudio;
        public System.Windows.Forms.Label lbImportAudio;
        public System.Windows.Forms.Button btnImportAudio;
        public System.Windows.Forms.ToolStripStatusLabel tsslStatusText;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguagesItalian;
        public System.Windows.Forms.ToolStripMenuItem tsmiHelpReadme;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguagesPortugues;
        private System.Windows.Forms.OpenFileDialog opfImport;
        private System.Windows.Forms.ToolStripMenuItem tsmiHelpGitHub;
    }
}
