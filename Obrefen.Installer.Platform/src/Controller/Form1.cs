using System.Windows.Forms;

namespace Controller
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Form1 has no controls. InitializeComponent only sets scaling and the title.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
    }
}
