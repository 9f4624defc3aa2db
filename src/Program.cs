/*
 * Starts the program by enabling visual styles, then running the main form's message loop until it
 * closes.
 */
using System;
using System.Windows.Forms;


namespace CPKAudioMixer
{
    static class Program
    {
        //The main application point.
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window exists, so it precedes creating the main form.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FMain());
        }
    }
}
