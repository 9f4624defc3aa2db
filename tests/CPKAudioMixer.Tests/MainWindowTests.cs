/*
 * UI tests that build FMain and drive it through its controls: start-up texts and enabled buttons,
 * action radio buttons that clear paths and switch which fields are enabled, the About window's
 * version and closing, File > Exit and the readme file. The assembly attribute runs every test of
 * the assembly one at a time, since tests here and in the other classes change the thread culture
 * and show forms. Find reaches controls by name anywhere in the control tree.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CPKAudioMixer.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// The search includes nested containers; indexing [0] throws if no control has the name.
        /// </summary>
        private static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Starts_in_English_with_extract_chosen_and_only_open_enabled()
        {
            // French is not among the languages offered in the menu, so start-up must fall back to
            // English.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            using (FMain main = new FMain())
            {
                Assert.Matches(@"^CPK Audio Mixer \(v\d+(\.\d+)+ WinXP\)$", main.Text);
                Assert.Equal("&File", main.tsmiFile.Text);
                Assert.Equal("Extract audio file in:", main.lbExtractAudio.Text);
                Assert.Equal("Status: OK.", main.tsslStatusText.Text);
                Assert.True(main.rbActionExtractAudio.Checked);
                Assert.True(main.btnOpenVideo.Enabled);
                // With no film opened, Open is the only usable button.
                Assert.False(main.btnSaveVideo.Enabled || main.btnImportAudio.Enabled || main.btnExtractAudio.Enabled);
            }
        }

        [Fact]
        public void Switching_action_clears_paths_and_enables_that_actions_fields()
        {
            using (FMain main = new FMain())
            {
                Find(main, "txtOpenVideo").Text = @"C:\v\intro.cpk";
                // Switching the action must clear the path typed before.
                main.rbActionImportAudio.Checked = true;
                Assert.Equal("", Find(main, "txtOpenVideo").Text);
                Assert.True(Find(main, "txtSaveVideo").Enabled && Find(main, "txtImportAudio").Enabled);
                Assert.False(Find(main, "txtExtractAudio").Enabled);

                Find(main, "txtImportAudio").Text = @"C:\v\intro.wav";
                main.rbActionExtractAudio.Checked = true;
                Assert.Equal("", Find(main, "txtImportAudio").Text);
                Assert.False(Find(main, "txtSaveVideo").Enabled || Find(main, "txtImportAudio").Enabled);
                Assert.True(Find(main, "txtExtractAudio").Enabled);
                Assert.True(main.btnOpenVideo.Enabled);
            }
        }

        [Fact]
        public void About_shows_version_and_date_closes_with_OK_and_opens_again()
        {
            using (FMain main = new FMain())
            {
                string version = main.AboutWindow.lbVersion.Text;
                // The designer's "v%1% (%2%) %3%" must be filled with the version, a date and
                // WinXP.
                Assert.Matches(@"^v\d+(\.\d+)+ \(17/11/2023\) WinXP$", version);

                main.AppLanguage.ActualLanguage = "en";
                main.AppLanguage.Change_Language(main);
                // Reapplying the language must leave the filled-in version text untouched.
                Assert.Equal(version, main.AboutWindow.lbVersion.Text);

                // The timer starts before the About item is clicked because the click returns only
                // once the window closes, so the ticks do the closing.
                var timer = new System.Windows.Forms.Timer { Interval = 300 };
                int ticks = 0;
                // Every third tick closes the window some other way, so a dead OK fails instead of hanging.
                timer.Tick += (s, e) =>
                {
                    // Tick 1 clicks OK for the first showing and tick 2 for the second; if OK did
                    // nothing, tick 3 would Close the window, leaving Cancel instead of OK, and
                    // the assert would fail.
                    if (++ticks % 3 == 0) main.AboutWindow.Close();
                    else main.AboutWindow.btnOK.PerformClick();
                };
                timer.Start();
                main.tsmiHelpAbout.PerformClick();
                Assert.Equal(DialogResult.OK, main.AboutWindow.DialogResult);
                // The reset makes the next assert prove that a second showing after closing sets
                // OK again.
                main.AboutWindow.DialogResult = DialogResult.None;
                main.tsmiHelpAbout.PerformClick();
                timer.Stop();
                Assert.Equal(DialogResult.OK, main.AboutWindow.DialogResult);
            }
        }

        [Fact]
        public void File_Exit_closes_the_window()
        {
            FMain main = new FMain();
            bool closed = false;
            main.FormClosed += (s, e) => closed = true;
            // The form is shown first so there is an open window for Exit to close and FormClosed
            // to report.
            main.Show();
            main.tsmiFileExit.PerformClick();
            Assert.True(closed);
        }

        [Fact]
        public void Readme_stands_beside_the_built_program_where_Help_Readme_looks()
        {
            // LocalPath turns the program assembly's CodeBase URI into a path whose folder must
            // hold the copied readme folder.
            string folder = Path.GetDirectoryName(new System.Uri(typeof(FMain).Assembly.CodeBase).LocalPath);
            string readme = Path.Combine(folder, "readme", "readme_en.pdf");
            // Reading "%PDF" at the start requires a real PDF file, not merely a file that exists.
            Assert.StartsWith("%PDF", File.ReadAllText(readme));
        }
    }
}
