/*
 * Tests that CLanguage sets every visible FMain text from the chosen language's strings.
 * Choose_Language clicks the Languages menu item tagged with a code. The theory then checks menus,
 * the About window, the status bar, the title, file filters, channel names and error texts, and
 * that an unknown code set on ActualLanguage falls back to English. The second test creates FMain
 * under a Spanish thread culture, checks number formatting and status texts, and restores the
 * culture.
 */
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CPKAudioMixer.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Clicks each item whose Tag equals code; a code with no item clicks nothing.
        /// </summary>
        private static void Choose_Language(FMain main, string code)
        {
            foreach (ToolStripItem item in main.tsmiLanguages.DropDownItems)
            {
                if ((string)item.Tag == code)
                {
                    item.PerformClick();
                }
            }
        }

        [Theory]
        [InlineData("en", "&Help", "Creator:", "Status: OK.", "CPK video (*.cpk)|*.cpk;*.cak;*.film", "Stereo", "Error")]
        [InlineData("it", "&Aiuto", "Autore:", "Stato: OK.", "Video CPK (*.cpk)|*.cpk;*.cak;*.film", "Stereo", "Errore")]
        [InlineData("es", "A&yuda", "Creador:", "Estado: Correcto.", "Vídeo CPK (*.cpk)|*.cpk;*.cak;*.film", "Estéreo", "Error")]
        [InlineData("pt", "Aj&uda", "Criador:", "Status: OK.", "Vídeo CPK (*.cpk)|*.cpk;*.cak;*.film", "Estéreo", "Erro")]
        public void Languages_menu_changes_every_text_and_unknown_code_falls_back_to_English(
            string code, string help, string creator, string status, string cpkFilter, string stereo, string error)
        {
            using (FMain main = new FMain())
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                Choose_Language(main, code);
                Assert.Equal(help, main.tsmiHelp.Text);
                Assert.Equal(creator, main.AboutWindow.lbCreatorTitle.Text);
                Assert.Equal(status, main.tsslStatusText.Text);
                // The title keeps the same version form in every language.
                Assert.Matches(@"^CPK Audio Mixer \(v\d+(\.\d+)+ WinXP\)$", main.Text);
                Assert.Equal(cpkFilter, main.AppLanguage.FileTypeStrings[1]);
                Assert.EndsWith(" (*.wav)|*.wav", main.AppLanguage.FileTypeStrings[2]);
                // Setting Filter throws ArgumentException unless the string splits into
                // description|pattern pairs, so these two lines check each translation's filter
                // format.
                dialog.Filter = main.AppLanguage.FileTypeStrings[1];
                dialog.Filter = main.AppLanguage.FileTypeStrings[2];
                Assert.Equal(stereo, main.AppLanguage.nChannelsStrings[2]);
                Assert.Equal(error, main.AppLanguage.ErrorStrings[0]);
                // The third error text must keep all four placeholders, in order.
                Assert.Matches(@"%1%.*%2%.*%3%.*%4%", main.AppLanguage.ErrorStrings[2]);

                // "fr" has no strings of its own, so Change_Language must fall back to the English
                // texts.
                main.AppLanguage.ActualLanguage = "fr";
                main.AppLanguage.Change_Language(main);
                Assert.Equal("&Help", main.tsmiHelp.Text);
                Assert.Equal("Status: OK.", main.tsslStatusText.Text);
            }
        }

        [Fact]
        public void Starts_in_the_system_language_and_its_texts_follow_the_rules()
        {
            CultureInfo system = Thread.CurrentThread.CurrentCulture;
            // The culture is set before FMain is built because the form picks its first language
            // during construction.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            try
            {
                using (FMain main = new FMain())
                {
                    CLanguage language = main.AppLanguage;
                    Assert.Equal("A&yuda", main.tsmiHelp.Text);
                    Assert.Equal("Mono", language.Get_nChannels_String(1));
                    Assert.Equal("Estéreo", language.Get_nChannels_String(2));
                    Assert.Equal("6 canales", language.Get_nChannels_String(6));
                    // Frequencies use the language's digit grouping: Spanish gives "44.100", and
                    // after switching to English 22050 gives "22,050", even though the thread
                    // culture is still es-ES.
                    Assert.Equal("44.100", language.Get_Frequency_String(44100));

                    Assert.Equal("PCM", language.Get_WAVE_Format_String(0));
                    // Index 0 names PCM, while index 2 gives an empty string.
                    Assert.Equal("", language.Get_WAVE_Format_String(2));

                    // Change_Status reads StatusID from the form: 1 selects the error text and 0
                    // the OK text.
                    main.StatusID = 1;
                    language.Change_Status(main);
                    Assert.Equal("Estado: Error.", main.tsslStatusText.Text);
                    main.StatusID = 0;
                    language.Change_Status(main);
                    Assert.Equal("Estado: Correcto.", main.tsslStatusText.Text);

                    Choose_Language(main, "en");
                    Assert.Equal("22,050", language.Get_Frequency_String(22050));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests get the original culture back.
                Thread.CurrentThread.CurrentCulture = system;
            }
        }
    }
}
