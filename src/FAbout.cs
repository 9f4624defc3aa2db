/*
 * Fixed dialog showing program details; its constructor builds every control.
 */
using System.Windows.Forms;

namespace CPKAudioMixer
{
    public partial class FAbout : Form
    {
        public FAbout()
        {
            InitializeComponent();
        }
    }
}
