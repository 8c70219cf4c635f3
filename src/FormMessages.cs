using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// A small "please wait" window shown while a long job runs; Hide() takes it away.
    /// </summary>
    public partial class FormMessages : Form
    {
        public FormMessages()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window with a title and text; modal blocks until the user closes it.
        /// </summary>
        public void Message(string title, string text, bool modal)
        {
            labelTitle.Text = title;
            labelMessage.Text = text;
            if (modal)
            {
                ShowDialog();
                return;
            }
            Show();
            Refresh();
        }
    }
}
