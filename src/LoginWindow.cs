/*
 * Collects an email and a password and reports, through public fields, whether the user signed in
 * or cancelled; the caller reads the fields after the window closes.
 */
using System;
using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// Asks for the cloud console account that downloads the agent's installer.
    /// </summary>
    public partial class LoginWindow : Form
    {
        public string Email = string.Empty;
        public string Password = string.Empty;
        /// <summary>
        /// Starts true, so closing the window any way other than Sign in counts as cancelled.
        /// </summary>
        public bool cancelled = true;

        public LoginWindow()
        {
            InitializeComponent();
        }

        private void ButtonSignIn_Click(object sender, EventArgs e)
        {
            // Only the email is trimmed; the password is kept exactly as typed.
            Email = textBoxEmail.Text.Trim();
            Password = textBoxPassword.Text;
            cancelled = false;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            cancelled = true;
            Close();
        }
    }
}
