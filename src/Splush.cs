using System.Windows.Forms;

namespace SF17
{
    public partial class Splush : Form
    {
        /// <summary>
        /// Borderless form with no taskbar entry; InitializeComponent builds everything.
        /// </summary>
        public Splush()
        {
            InitializeComponent();
        }
    }
}
