using System;
using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// Asks for the two-factor code of the account that signs in; OK on submit.
    /// </summary>
    public partial class FormPrompt : Form
    {
        public string AuthCode = string.Empty;

        public FormPrompt()
        {
            InitializeComponent();
        }

        public void SetEmail(string email)
        {
            labelPrompt.Text = "Enter the authentication code for " + email;
        }

        private void ButtonSubmit_Click(object sender, EventArgs e)
        {
            AuthCode = textBoxCode.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
