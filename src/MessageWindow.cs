using System;
using System.Windows.Forms;

namespace ZalleVio
{
    /// <summary>
    /// The program's message dialog: the icon of the message type, and OK, Yes/No or
    /// Yes/No/Cancel. After MessageBox returns, YesNoDialog tells whether Yes was chosen and
    /// CancelAction whether Cancel was.
    /// </summary>
    public partial class MessageWindow : Form
    {
        public bool YesNoDialog = false;
        public bool CancelAction = false;

        public MessageWindow()
        {
            InitializeComponent();
        }

        public void MessageBox(string message, string title, Globals.MessageType type)
        {
            Text = title;
            labelTitle.Text = title;
            labelMessage.Text = message;
            switch (type)
            {
                case Globals.MessageType.Error: pictureBoxIcon.Image = Properties.Resources.icons8_error_32; break;
                case Globals.MessageType.Information: pictureBoxIcon.Image = Properties.Resources.icons8_information_32; break;
                case Globals.MessageType.Success: pictureBoxIcon.Image = Properties.Resources.icons8_success_32; break;
                case Globals.MessageType.Warning: pictureBoxIcon.Image = Properties.Resources.icons8_warning2_32; break;
                default: pictureBoxIcon.Image = Properties.Resources.icons8_ask_question_32; break;
            }
            bool question = type == Globals.MessageType.YesNo || type == Globals.MessageType.YesNoCancel;
            buttonOK.Visible = !question;
            buttonYes.Visible = question;
            buttonNo.Visible = question;
            buttonCancel.Visible = type == Globals.MessageType.YesNoCancel;
            AcceptButton = question ? buttonYes : buttonOK;
            DialogResult result = ShowDialog();
            YesNoDialog = result == DialogResult.Yes;
            CancelAction = result == DialogResult.Cancel && type == Globals.MessageType.YesNoCancel;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            DialogResult = (DialogResult)((Button)sender).Tag;
        }
    }
}
