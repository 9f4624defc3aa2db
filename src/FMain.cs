using System;
using System.IO;
using System.Media;
using System.Diagnostics;
using System.Windows.Forms;

namespace CPKAudioMixer
{
    public partial class FMain : Form
    {
        public int StatusID; //ID for the status strip (0=ok, 1=error).

        public FAbout AboutWindow = new FAbout(); //Form for about window.
        public CLanguage AppLanguage = new CLanguage();
        public CCPK CPKVideo = new CCPK();
        public CWAVE WAVEAudio = new CWAVE();

        public FMain()
        {
            // Must run before the language setup below, which works on the controls created here.
            InitializeComponent();

            //Set the application with the default language (based in the computer language).
            AppLanguage.Change_Language(this);
            // The designer already checks this button, so this raises no CheckedChanged; the
            // starting enabled states come from the designer.
            rbActionExtractAudio.Checked = true; //Extract audio as default action.
        }

        //Exit.
        private void tsmiFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        //Change the language.
        private void tsmiFileLanguageChange_Click(object sender, EventArgs e)
        {
            // Tag holds the language code set in the designer ("en", "it", "es", "pt"); only
            // ToolStripMenuItem senders are expected here.
            AppLanguage.ActualLanguage = (string)((ToolStripMenuItem)sender).Tag;
            AppLanguage.Change_Language(this);
        }

        //Open Readme file.
        private void tsmiHelpReadme_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a relative path, resolved against the current working directory; a
                // missing localized readme falls back to the English one.
                string File = "readme\\readme_" + AppLanguage.ActualLanguage + ".pdf";
                if (!System.IO.File.Exists(File))
                {
                    File = "readme\\readme_en.pdf";
                }
                // Opens the PDF with its associated viewer; a missing file or no viewer ends in
                // the catch.
                Process.Start(File);
            }
            catch
            {
                MessageBox.Show(AppLanguage.ErrorStrings[1], AppLanguage.ErrorStrings[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Open the GitHub page of this program.
        private void tsmiHelpGitHub_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://code.example/audiomixer/");
            }
            catch (Exception)
            {
                // A failure here only gives a beep, with no message.
                SystemSounds.Hand.Play();
            }
        }

        //Show the About window.
        private void tsmiHelpAbout_Click(object sender, EventArgs e)
        {
            // One instance is reused; a form closed after ShowDialog is hidden, not disposed, so
            // it can be shown again.
            AboutWindow.ShowDialog();
        }

        //Change the action (import/extract audio).
        private void rbChangeAction_CheckedChanged(object sender, EventArgs e)
        {
            //Enable/disable boxes and buttons visibility for action.
            btnOpenVideo.Enabled = true;
            // This is bound to CheckedChanged and Click of both radio buttons, so one switch can
            // run it several times. It only assigns fixed states, so repeats are harmless. Every
            // run clears the chosen paths, so a video must be opened again.
            btnSaveVideo.Enabled = false;
            btnImportAudio.Enabled = false;
            btnExtractAudio.Enabled = false;
            //Empty the text fields.
            txtOpenVideo.Text = "";
            txtSaveVideo.Text = "";
            txtImportAudio.Text = "";
            txtExtractAudio.Text = "";
            //Enable/disable fields and change labels visibility for action.
            if (rbActionExtractAudio.Checked)
            {
                txtSaveVideo.Enabled = false;
                txtImportAudio.Enabled = false;
                txtExtractAudio.Enabled = true;
            }
            if (rbActionImportAudio.Checked)
            {
                txtSaveVideo.Enabled = true;
                txtImportAudio.Enabled = true;
                txtExtractAudio.Enabled = false;
            }
        }

        //Open a CPK file.
        private void btnOpenVideo_Click(object sender, EventArgs e)
        {
            ofdOpen.DefaultExt = "cpk";
            // FileTypeStrings index 1 is the video filter and index 2 the WAVE filter, as used
            // throughout.
            ofdOpen.Filter = AppLanguage.FileTypeStrings[1];
            if (ofdOpen.ShowDialog() == DialogResult.OK)
            {
                txtOpenVideo.Text = ofdOpen.FileName;
                CPKVideo = new CCPK(); //Reset the data for a new file.
                // Zero means success; any other value is a failure and leaves the follow-up
                // buttons disabled.
                if (CPKVideo.Read_CPK_File(ofdOpen.FileName) == 0)
                {
                    //If everything is ok...
                    StatusID = 0;
                    if (rbActionExtractAudio.Checked)
                    {
                        // Proposes the WAVE next to the video, e.g. "C:\v\intro.cpk" gives
                        // "C:\v\intro.wav".
                        txtExtractAudio.Text = Change_Extension(ofdOpen.FileName, ".wav");
                        btnExtractAudio.Enabled = true;
                    }
                    if (rbActionImportAudio.Checked)
                    {
                        txtImportAudio.Text = "";
                        btnImportAudio.Enabled = true;
                        // The fresh video holds no imported audio yet, so saving stays off until
                        // an import succeeds.
                        txtSaveVideo.Text = "";
                        btnSaveVideo.Enabled = false;
                    }
                }
                else
                {
                    //If not...
                    StatusID = 1;
                    SystemSounds.Hand.Play();
                    if (rbActionExtractAudio.Checked)
                    {
                        txtExtractAudio.Text = "";
                        btnExtractAudio.Enabled = false;
                    }
                    if (rbActionImportAudio.Checked)
                    {
                        txtImportAudio.Text = "";
                        btnImportAudio.Enabled = false;
                        txtSaveVideo.Text = "";
                        btnSaveVideo.Enabled = false;
                    }
                }
                AppLanguage.Change_Status(this);
            }
        }

        //Save a CPK file.
        private void btnSaveVideo_Click(object sender, EventArgs e)
        {
            sfdSave.DefaultExt = "cpk";
            sfdSave.Filter = AppLanguage.FileTypeStrings[1];
            sfdSave.FileName = txtSaveVideo.Text;
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                txtSaveVideo.Text = sfdSave.FileName;
                if (CPKVideo.Save_CPK_File(sfdSave.FileName) == 0)
                {
                    StatusID = 0;
                }
                else
                {
                    StatusID = 1;
                    SystemSounds.Hand.Play();
                }
                AppLanguage.Change_Status(this);
            }
        }

        //Import a WAVE audio file.
        private void btnImportAudio_Click(object sender, EventArgs e)
        {
            string ErrorText = "";
            opfImport.DefaultExt = "wav";
            // Starts the dialog at the video's name with a .wav extension.
            opfImport.FileName = Change_Extension(txtOpenVideo.Text, ".wav");
            opfImport.Filter = AppLanguage.FileTypeStrings[2];
            if (opfImport.ShowDialog() == DialogResult.OK)
            {
                txtImportAudio.Text = opfImport.FileName;
                WAVEAudio = new CWAVE(); //Reset the data for a new file.
                if (WAVEAudio.Read_WAVE_File(opfImport.FileName) == 0)
                {
                    //Check if the imported WAVE audio have same audio technical data of CPK...
                    if ( (WAVEAudio.wFormatTag == 0x1) &&
                         (CPKVideo.audio_compression == 0) &&
                         (WAVEAudio.nSamplesPerSec == CPKVideo.audio_frequency) &&
                         (WAVEAudio.nChannels == CPKVideo.audio_num_channels) &&
                         (WAVEAudio.wBitsPerSample == CPKVideo.audio_bits_per_sample)
                       )
                    {
                        //If all the technical data is compatible...
                        StatusID = 0;
                        // Only reached when the WAVE is PCM (format tag 1), the video's
                        // compression field is 0, and rate, channels and bit depth all match. The
                        // save path defaults to the opened video.
                        txtSaveVideo.Text = txtOpenVideo.Text;
                        // Replaces the audio in memory only; the file on disk changes only when
                        // Save succeeds.
                        CPKVideo.Replace_Audio_Data(WAVEAudio.RawWAVEData);
                        btnSaveVideo.Enabled = true;
                    }
                    else
                    {
                        //If aren't compatible...
                        StatusID = 1;
                        SystemSounds.Hand.Play();
                        txtSaveVideo.Text = "";
                        btnSaveVideo.Enabled = false;
                        //Show a message box with the original audio info an the imported audio info...
                        ErrorText = AppLanguage.ErrorStrings[2];
                        ErrorText = ErrorText.Replace("%1%", AppLanguage.Get_WAVE_Format_String(CPKVideo.audio_compression));
                        ErrorText = ErrorText.Replace("%2%", AppLanguage.Get_Frequency_String(CPKVideo.audio_frequency));
                        ErrorText = ErrorText.Replace("%3%", AppLanguage.Get_nChannels_String(CPKVideo.audio_num_channels));
                        //Fix audio bits per sample value if the audio is compressed...
                        if (CPKVideo.audio_compression == 2)
                        {
                            ErrorText = ErrorText.Replace("%4%", "16");
                        }
                        else
                        {
                            ErrorText = ErrorText.Replace("%4%", CPKVideo.audio_bits_per_sample.ToString());
                        }
                        //Show the message box...
                        MessageBox.Show(ErrorText, AppLanguage.ErrorStrings[0], MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    StatusID = 1;
                    SystemSounds.Hand.Play();
                    txtSaveVideo.Text = "";
                    btnSaveVideo.Enabled = false;
                }
                AppLanguage.Change_Status(this);
            }
        }

        //Extract a WAVE audio file.
        private void btnExtractAudio_Click(object sender, EventArgs e)
        {
            // sfdSave is shared with the video save, so extension and filter are set on every use.
            sfdSave.DefaultExt = "wav";
            sfdSave.Filter = AppLanguage.FileTypeStrings[2];
            sfdSave.FileName = txtExtractAudio.Text;
            if (sfdSave.ShowDialog() == DialogResult.OK)
            {
                txtExtractAudio.Text = sfdSave.FileName;
                WAVEAudio = new CWAVE(); //Reset the data for a new file.
                // The header is built from the video's own audio fields so it describes the
                // extracted samples.
                WAVEAudio.wFormatTag = 1;
                WAVEAudio.nSamplesPerSec = CPKVideo.audio_frequency;
                WAVEAudio.nChannels = CPKVideo.audio_num_channels;
                WAVEAudio.wBitsPerSample = CPKVideo.audio_bits_per_sample;
                //Check if the file is saved with error messages...
                if (WAVEAudio.Save_WAVE_File(sfdSave.FileName, CPKVideo.audio_data) == 0)
                {
                    StatusID = 0;
                }
                else
                {
                    StatusID = 1;
                    SystemSounds.Hand.Play();
                }
                AppLanguage.Change_Status(this);
            }
        }

        //Replace a file extension.
        public string Change_Extension(string FileName, string Extension)
        {
            // Replaces only the text after the last dot of the file name. Dots in folder names are
            // ignored, a name with no dot just gets Extension appended, and an empty name returns
            // Extension alone. Only a backslash counts as a separator. For example,
            // "C:\my.dir\a.b.cpk" with ".wav" gives "C:\my.dir\a.b.wav".
            string ExtractFileName = FileName;
            int EndPathIndex = 0;
            //Get the file name from the complete path.
            EndPathIndex = FileName.LastIndexOf("\\");
            if (EndPathIndex >= 0)
            {
                ExtractFileName = FileName.Substring(EndPathIndex + 1, FileName.Length - EndPathIndex - 1);
            }
            //Get the file name without extension from the extracted name path.
            EndPathIndex = ExtractFileName.LastIndexOf(".");
            if (EndPathIndex >= 0)
            {
                // In "C:\v\a.b.cpk" (12 chars) the name "a.b.cpk" (7 chars) has its last dot at 3,
                // so the cut is at 3 + 12 - 7 = 8, leaving "C:\v\a.b".
                EndPathIndex = EndPathIndex + FileName.Length - ExtractFileName.Length; //"EndPathIndex" for "ExtractFileName" convert to "EndPathIndex" for "FileName".
                FileName = FileName.Substring(0, EndPathIndex);
            }
            return (FileName = FileName + Extension);
        }
    }
}
