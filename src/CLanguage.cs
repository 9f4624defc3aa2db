/*
 * Supplies the interface text in the user's language. The constructor takes the part of the
 * current culture name before the hyphen and fills the lookup arrays with "-" placeholders.
 * Change_Language maps that code to a culture and a resource key. Set_Language then splits the
 * resource text into lines and gives each line, by its enum position, to a control on the main or
 * about form or to a lookup array. Change_Status and the Get_ methods read those arrays, so they
 * return dashes until Change_Language has run.
 */
using System;
using System.Globalization;
using System.Media;
using System.Threading;
using System.Windows.Forms;

using CPKAudioMixer.Properties;

namespace CPKAudioMixer {
    public class CLanguage {
        //Application data
        public const string APP_SYS_VER = "WinXP";
        //End application data

        public string[] FileTypeStrings = new string[3];
        /// <summary>
        /// Indexed by the film's audio_compression value, where 0 is uncompressed PCM; only slot 0
        /// is filled, so Get_WAVE_Format_String returns an empty string for other values.
        /// </summary>
        public string[] WAVETypeStrings = new string[1];
        /// <summary>
        /// Slot 0 is a template with %1% for any channel count; slots 1 and 2 are the mono and
        /// stereo names.
        /// </summary>
        public string[] nChannelsStrings = new string[3];
        /// <summary>
        /// Slot 0 is the error title, slot 1 the missing-readme message and slot 2 the two-line
        /// audio quality message.
        /// </summary>
        public string[] ErrorStrings = new string[3];
        /// <summary>
        /// Slot 0 is a template whose %1% Change_Status fills with slot 1 or slot 2.
        /// </summary>
        public string[] StatusStrings = new string[3];
        /// <summary>
        /// Stays "en" when the culture name has no hyphen, as with the empty invariant name;
        /// "es-ES" gives "es".
        /// </summary>
        public string ActualLanguage = "en";
        /// <summary>
        /// Shown in the about box's version label in the UI culture's short date pattern.
        /// </summary>
        public DateTime AppDate = new DateTime(2023, 11, 17);

        // Identification for resources (always in English)
        private enum APP_LAND_ID : byte {
            /// <summary>
            /// Each value is the line index of that text in a language resource, so the resource
            /// lines must follow this order; NUM_STRINGS equals the number of texts.
            /// </summary>
            MAIN_FILE, MAIN_FILE_EXIT, MAIN_LANGUAGES, MAIN_HELP, MAIN_HELP_README,
            MAIN_HELP_ABOUT, ABOUT_WIN_TEXT, ABOUT_APP_NAME, ABOUT_CREATOR_TITLE,
            ABOUT_CREATOR, ABOUT_TRANSLATOR_TITLE, ABOUT_TRANSLATOR, ABOUT_VERSION,
            ABOUT_DONATIONS, ABOUT_BTN_OK, MAIN_ACTION_TITLE, MAIN_ACTION_EXTRACT,
            MAIN_ACTION_IMPORT, MAIN_VIDEO_FILE_TITLE, MAIN_LB_OPEN_VIDEO,
            MAIN_BTN_OPEN_VIDEO, MAIN_LB_SAVE_VIDEO, MAIN_BTN_SAVE_VIDEO,
            MAIN_AUDIO_FILE_TITLE, MAIN_LB_IMPORT_AUDIO, MAIN_BTN_IMPORT_AUDIO,
            MAIN_LB_EXTRACT_AUDIO, MAIN_BTN_EXTRACT_AUDIO, FILE_TYPE_CPK_VIDEO,
            FILE_TYPE_WAV_AUDIO, AUDIO_CHANNELS_GENERIC, AUDIO_CHANNELS_MONO,
            AUDIO_CHANNELS_STEREO, ERROR_TITLE, ERROR_README_FILE_NO_FOUND,
            ERROR_INCORRECT_AUDIO_QUALITY, ERROR_CORRECT_AUDIO_QUALITY,
            STATUS_BASE_TITLE, STATUS_OK, STATUS_ERROR, NUM_STRINGS
        };

        public const string CPK_FD_EXT = "(*.cpk)";
        /// <summary>
        /// Starts with "|", so appending it to a description gives a file dialog filter pair; the
        /// one filter matches three extensions.
        /// </summary>
        public const string CPK_FD_FILTER = "|*.cpk;*.cak;*.film";

        public const string WAV_FD_EXT = "(*.wav)";
        public const string WAV_FD_FILTER = "|*.wav";

        /// <summary>
        /// The longest separator comes first. At each position String.Split uses the first listed
        /// separator that matches, so "\r\n" counts as one break and not two.
        /// </summary>
        public readonly string[] RESOURCE_SEPARATOR = { "\r\n", "\n\r", "\r", "\n" };

        public CLanguage() {
            int SepIndex = Thread.CurrentThread.CurrentCulture.Name.IndexOf("-");

            if (SepIndex >= 0) {
                ActualLanguage = Thread.CurrentThread.CurrentCulture.Name.Substring(0, SepIndex).ToLower();
            }

            Full_String_Array(ref FileTypeStrings);

            Full_String_Array(ref WAVETypeStrings);

            Full_String_Array(ref nChannelsStrings);

            Full_String_Array(ref ErrorStrings);

            Full_String_Array(ref StatusStrings);

            // The only named format; it is the same in every language because Set_Language never
            // writes this array.
            WAVETypeStrings[0] = "PCM";
        }

        /// <summary>
        /// Codes without a case fall back to en-GB, and every case passes false for right-to-left.
        /// The window title is rebuilt each time from the template in MainForm.Tag.
        /// </summary>
        public void Change_Language(FMain MainForm) {
            //MANUAL(START), If the CultureInfo is not supported in the user system,
            //necessary to change this values manually

            switch (ActualLanguage) {
                case "es":
                    Set_Language(MainForm, "es-ES", false, "es_es");
                    break;

                case "it":
                    Set_Language(MainForm, "it-IT", false, "it_it");
                    break;

                case "pt":
                    Set_Language(MainForm, "pt-BR", false, "pt_br");
                    break;

                default:
                    Set_Language(MainForm, "en-GB", false, "en_gb");
                    break;
            }
            //MANUAL(END), If the CultureInfo is not supported in the user system,
            //necessary to change this values manually

            MainForm.Text = MainForm.Tag.ToString().Replace("%1%",
                Application.ProductVersion).Replace("%2%", APP_SYS_VER.ToString());
            // lbVersion is edited in its current text, so a placeholder is filled only while it is
            // still present.
            MainForm.AboutWindow.lbVersion.Text = MainForm.AboutWindow.lbVersion
                .Text.Replace("%1%", Application.ProductVersion);
            // %2% takes AppDate in the short date pattern of the UI culture that Set_Language has
            // just set.
            MainForm.AboutWindow.lbVersion.Text = MainForm.AboutWindow.lbVersion
                .Text.Replace("%2%", AppDate.Date.ToString(Thread.CurrentThread
                .CurrentUICulture.DateTimeFormat.ShortDatePattern));
            MainForm.AboutWindow.lbVersion.Text = MainForm.AboutWindow.lbVersion
                .Text.Replace("%3%", APP_SYS_VER);

            // Rewrites the status bar so its text follows the new language.
            Change_Status(MainForm);
        }

        /// <summary>
        /// StatusID 1 picks the error text in slot 2; any other value picks the OK text in slot 1.
        /// Either goes into the template's %1%.
        /// </summary>
        public void Change_Status(FMain MainForm) {
            if (MainForm.StatusID == 1) {
                MainForm.tsslStatusText.Text = StatusStrings[0].Replace("%1%",
                    StatusStrings[2]);
            }
            else {
                MainForm.tsslStatusText.Text = StatusStrings[0].Replace("%1%",
                    StatusStrings[1]);
            }
        }

        /// <summary>
        /// Slots that Set_Language never fills then show a dash instead of null.
        /// </summary>
        private void Full_String_Array(ref string[] StringArray) {
            int StringArrayLength = StringArray.Length;

            if (StringArray != null) {
                for (int i = 0; i != StringArrayLength; i++) {
                    StringArray[i] = "-";
                }
            }
        }

        /// <summary>
        /// Groups digits for the UI culture, so 44100 shows as 44,100 under en-GB or 44.100 under
        /// es-ES; if formatting fails, the plain digits are returned.
        /// </summary>
        public string Get_Frequency_String(int frequency) {
            string Result = "";

            try {
                Result = frequency.ToString("N0",
                    Thread.CurrentThread.CurrentUICulture);
            }
            catch (Exception) {
                Result = frequency.ToString();
            }

            return Result;
        }

        /// <summary>
        /// 1 and 2 index the mono and stereo names directly; any other count, such as 6, goes into
        /// the generic template's %1%.
        /// </summary>
        public string Get_nChannels_String(int nChannels) {
            string Result = "";

            if (nChannels == 1 || nChannels == 2) {
                Result = nChannelsStrings[nChannels];
            }
            else {
                Result = nChannelsStrings[0].Replace("%1%", nChannels.ToString());
            }

            return Result;
        }

        public string Get_WAVE_Format_String(int wFormatTag) {
            string Result = "";

            try {
                // Negative tags also throw here and fall through to the empty result.
                Result = WAVETypeStrings[wFormatTag];
            }
            catch (Exception) {
            }

            return Result;
        }

        /// <summary>
        /// Sets both the main and the about form. RightToLeftLayout mirrors a form only together
        /// with RightToLeft.Yes, so the two are always set as a pair. Errors are ignored.
        /// </summary>
        public void Set_MainForm_R2L(FMain MainForm, bool is_r2l) {
            try {
                if (is_r2l) {
                    MainForm.RightToLeft = RightToLeft.Yes;
                    MainForm.RightToLeftLayout = true;
                    MainForm.AboutWindow.RightToLeft = RightToLeft.Yes;
                    MainForm.AboutWindow.RightToLeftLayout = true;
                }
                else {
                    MainForm.RightToLeft = RightToLeft.No;
                    MainForm.RightToLeftLayout = false;
                    MainForm.AboutWindow.RightToLeft = RightToLeft.No;
                    MainForm.AboutWindow.RightToLeftLayout = false;
                }
            }
            catch (Exception) {
            }
        }

        // IMPORTANT: All translated strings must contain the same carriage
        // returns as the English ones
        private void Set_Language(FMain MainForm, string new_culture_locale,
            bool is_r2l, string internal_id) {
            // A failure, such as a missing resource or fewer lines than the enum expects, stops
            // the assignments at that point and plays the error sound. Controls already set keep
            // the new text and the rest keep the old.
            try {
                // This UI culture also drives the date and number formats used later by
                // Change_Language and Get_Frequency_String.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(
                    new_culture_locale);

                Set_MainForm_R2L(MainForm, is_r2l);

                // StringSplitOptions.None keeps empty lines as entries, so a blank line still
                // holds its place; that is why translations need the same line breaks as the
                // English text.
                string[] Strings = Resources.ResourceManager.GetString(
                    "app_lang_" + internal_id).Split(RESOURCE_SEPARATOR,
                    StringSplitOptions.None);

                MainForm.tsmiFile.Text = Strings[(byte)APP_LAND_ID.MAIN_FILE];
                MainForm.tsmiFileExit.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_FILE_EXIT];
                MainForm.tsmiLanguages.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_LANGUAGES];
                MainForm.tsmiHelp.Text = Strings[(byte)APP_LAND_ID.MAIN_HELP];
                MainForm.tsmiHelpReadme.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_HELP_README];
                MainForm.tsmiHelpAbout.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_HELP_ABOUT];

                MainForm.AboutWindow.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_WIN_TEXT];
                MainForm.AboutWindow.lbAppName.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_APP_NAME];
                MainForm.AboutWindow.lbCreatorTitle.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_CREATOR_TITLE];
                MainForm.AboutWindow.lbCreator.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_CREATOR];
                MainForm.AboutWindow.lbTranslationTitle.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_TRANSLATOR_TITLE];
                MainForm.AboutWindow.lbTranslator.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_TRANSLATOR];
                MainForm.AboutWindow.lbVersionTitle.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_VERSION];
                MainForm.AboutWindow.gbDonations.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_DONATIONS];
                MainForm.AboutWindow.btnOK.Text = Strings[
                    (byte)APP_LAND_ID.ABOUT_BTN_OK];

                MainForm.gbAction.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_ACTION_TITLE];
                MainForm.rbActionExtractAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_ACTION_EXTRACT];
                MainForm.rbActionImportAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_ACTION_IMPORT];

                MainForm.gbVideoFile.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_VIDEO_FILE_TITLE];
                MainForm.lbOpenVideo.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_LB_OPEN_VIDEO];
                MainForm.btnOpenVideo.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_BTN_OPEN_VIDEO];
                MainForm.lbSaveVideo.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_LB_SAVE_VIDEO];
                MainForm.btnSaveVideo.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_BTN_SAVE_VIDEO];

                MainForm.gbAudioFile.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_AUDIO_FILE_TITLE];
                MainForm.lbImportAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_LB_IMPORT_AUDIO];
                MainForm.btnImportAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_BTN_IMPORT_AUDIO];
                MainForm.lbExtractAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_LB_EXTRACT_AUDIO];
                MainForm.btnExtractAudio.Text = Strings[
                    (byte)APP_LAND_ID.MAIN_BTN_EXTRACT_AUDIO];

                // %1% receives the visible pattern and %2% the "|"-led filter part, so the result
                // can serve directly as a file dialog filter; slot 0 of FileTypeStrings stays "-".
                FileTypeStrings[1] = Strings[(byte)APP_LAND_ID.FILE_TYPE_CPK_VIDEO].Replace(
                    "%1%", CPK_FD_EXT).Replace("%2%", CPK_FD_FILTER);
                FileTypeStrings[2] = Strings[(byte)APP_LAND_ID.FILE_TYPE_WAV_AUDIO].Replace(
                    "%1%", WAV_FD_EXT).Replace("%2%", WAV_FD_FILTER);

                nChannelsStrings[0] = Strings[(byte)APP_LAND_ID.AUDIO_CHANNELS_GENERIC];
                nChannelsStrings[1] = Strings[(byte)APP_LAND_ID.AUDIO_CHANNELS_MONO];
                nChannelsStrings[2] = Strings[(byte)APP_LAND_ID.AUDIO_CHANNELS_STEREO];

                ErrorStrings[0] = Strings[(byte)APP_LAND_ID.ERROR_TITLE];
                ErrorStrings[1] = Strings[
                    (byte)APP_LAND_ID.ERROR_README_FILE_NO_FOUND];
                // Two resource lines are joined with a line break into one message.
                ErrorStrings[2] = Strings[
                    (byte)APP_LAND_ID.ERROR_INCORRECT_AUDIO_QUALITY] +
                    Environment.NewLine +
                    Strings[(byte)APP_LAND_ID.ERROR_CORRECT_AUDIO_QUALITY];

                StatusStrings[0] = Strings[(byte)APP_LAND_ID.STATUS_BASE_TITLE];
                StatusStrings[1] = Strings[(byte)APP_LAND_ID.STATUS_OK];
                StatusStrings[2] = Strings[(byte)APP_LAND_ID.STATUS_ERROR];
            }
            catch (Exception) {
                SystemSounds.Hand.Play();
            }
        }
    }
}
