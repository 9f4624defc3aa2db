namespace CPKAudioMixer
{
    partial class FAbout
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
            this.lbAppName = new System.Windows.Forms.Label();
            this.lbCreatorTitle = new System.Windows.Forms.Label();
            this.lbCreator = new System.Windows.Forms.Label();
            this.lbTranslationTitle = new System.Windows.Forms.Label();
            this.lbTranslator = new System.Windows.Forms.Label();
            this.lbVersionTitle = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.gbDonations = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbAppName
            // 
            this.lbAppName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lbAppName.Location = new System.Drawing.Point(12, 9);
            this.lbAppName.Name = "lbAppName";
            this.lbAppName.Size = new System.Drawing.Size(300, 24);
            this.lbAppName.TabIndex = 0;
            this.lbAppName.Text = "CPK Audio Mixer";
            this.lbAppName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCreatorTitle
            // 
            this.lbCreatorTitle.Location = new System.Drawing.Point(12, 42);
            this.lbCreatorTitle.Name = "lbCreatorTitle";
            this.lbCreatorTitle.Size = new System.Drawing.Size(100, 15);
            this.lbCreatorTitle.TabIndex = 1;
            this.lbCreatorTitle.Text = "Creator:";
            // 
            // lbCreator
            // 
            this.lbCreator.Location = new System.Drawing.Point(112, 42);
            this.lbCreator.Name = "lbCreator";
            this.lbCreator.Size = new System.Drawing.Size(200, 15);
            this.lbCreator.TabIndex = 2;
            this.lbCreator.Text = "-";
            // 
            // lbTranslationTitle
            // 
            this.lbTranslationTitle.Location = new System.Drawing.Point(12, 62);
            this.lbTranslationTitle.Name = "lbTranslationTitle";
            this.lbTranslationTitle.Size = new System.Drawing.Size(100, 15);
            this.lbTranslationTitle.TabIndex = 3;
            this.lbTranslationTitle.Text = "Translation:";
            // 
            // lbTranslator
            // 
            this.lbTranslator.Location = new System.Drawing.Point(112, 62);
            this.lbTranslator.Name = "lbTranslator";
            this.lbTranslator.Size = new System.Drawing.Size(200, 15);
            this.lbTranslator.TabIndex = 4;
            this.lbTranslator.Text = "-";
            // 
            // lbVersionTitle
            // 
            this.lbVersionTitle.Location = new System.Drawing.Point(12, 82);
            this.lbVersionTitle.Name = "lbVersionTitle";
            this.lbVersionTitle.Size = new System.Drawing.Size(100, 15);
            this.lbVersionTitle.TabIndex = 5;
            this.lbVersionTitle.Text = "Version:";
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(112, 82);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(200, 15);
            this.lbVersion.TabIndex = 6;
            this.lbVersion.Text = "v%1% (%2%) %3%";
            // 
            // gbDonations
            // 
            this.gbDonations.Location = new System.Drawing.Point(12, 104);
            this.gbDonations.Name = "gbDonations";
            this.gbDonations.Size = new System.Drawing.Size(300, 40);
            this.gbDonations.TabIndex = 7;
            this.gbDonations.TabStop = false;
            this.gbDonations.Text = "Donations";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(237, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(324, 187);
            this.Controls.Add(this.lbAppName);
            this.Controls.Add(this.lbCreatorTitle);
            this.Controls.Add(this.lbCreator);
            this.Controls.Add(this.lbTranslationTitle);
            this.Controls.Add(this.lbTranslator);
            this.Controls.Add(this.lbVersionTitle);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.gbDonations);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lbAppName;
        public System.Windows.Forms.Label lbCreatorTitle;
        public System.Windows.Forms.Label lbCreator;
        public System.Windows.Forms.Label lbTranslationTitle;
        public System.Windows.Forms.Label lbTranslator;
        public System.Windows.Forms.Label lbVersionTitle;
        public System.Windows.Forms.Label lbVersion;
        public System.Windows.Forms.GroupBox gbDonations;
        public System.Windows.Forms.Button btnOK;
    }
}
