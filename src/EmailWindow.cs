using Bunifu.Framework.UI;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Windows.Forms;

namespace ZalleVio
{
    public partial class EmailWindow : Form
    {
        public string emailTo = string.Empty;
        public string emailCc = string.Empty;
        public bool cancelled = false;
        public string requesterId = "";
        public string requesterName = "";
        public string subject = "";
        public string organization = "";
        public string ticketId = "";
        public bool EmailSelected = false;
        public bool TicketSelected = false;
        private MessageWindow Message = new MessageWindow();
        private Setting setting = new Setting();
        public EmailWindow()
        {
            InitializeComponent();
            if (setting.GetSettings("EmailTo") != null)
            {
                TextBoxEmailTo.Text = setting.GetSettings("EmailTo");
            }
            if (setting.GetSettings("EmailCc") != null)
            {
                TextBoxEmailCc.Text = setting.GetSettings("EmailCc");
            }
            // With no stored value, emailing starts checked and attaching starts unchecked.
            if (setting.GetSettings("SendEmail") == null)
            {
                bunifuCheckBoxEmail.Checked = true;
            }
            else
            {
                bunifuCheckBoxEmail.Checked = Convert.ToBoolean(setting.GetSettings("SendEmail"));               
            }
            if (setting.GetSettings("AttachTicket") == null)
            {
                bunifuCheckBoxTicket.Checked = false;
            }
            else
            {
                bunifuCheckBoxTicket.Checked = Convert.ToBoolean(setting.GetSettings("AttachTicket")); 
            }
            if (setting.GetSettings("TicketNumber") != null)
            {
                bunifuTextBoxTicket.Text = setting.GetSettings("TicketNumber");
            }
        }

        private void ThinButtonOK_Click(object sender, EventArgs e)
        {
            ProcessOk();
        }

        /// <summary>
        /// Shared by the OK button and the hidden default button, so Enter and OK follow the same
        /// checks. Each warning returns before Close, which leaves the dialog open for the user to
        /// correct the input.
        /// </summary>
        private void ProcessOk()
        {
            cancelled = false;
            if (!bunifuCheckBoxEmail.Checked && !bunifuCheckBoxTicket.Checked)
            {
                Message.MessageBox("Please check either to email or attach to ticket, or both.", "Warning", Globals.MessageType.Warning);
                return;
            }
            else if (bunifuCheckBoxEmail.Checked && (TextBoxEmailTo.Text == string.Empty || TextBoxEmailTo.Text == ""))
            {
                Message.MessageBox("Email to is empty", "Warning", Globals.MessageType.Warning);
                return;
            }
            // The email addresses are stored before the ticket is checked, so a later return for
            // a missing ticket number leaves them saved; EmailSelected is set only when OK closes.
            if (bunifuCheckBoxEmail.Checked) 
            {
                emailTo = TextBoxEmailTo.Text;
                emailCc = TextBoxEmailCc.Text;
                setting.SetSettings("EmailTo", emailTo);
                setting.SetSettings("EmailCc", emailCc);
            }

            if (bunifuCheckBoxTicket.Checked && bunifuTextBoxTicket.Text == "")
            {
                Message.MessageBox("Please provide the ticket number", "Warning", Globals.MessageType.Warning);
                return;
            }
            if (bunifuCheckBoxTicket.Checked)
            {
                bool validTicket = CheckTicket(bunifuTextBoxTicket.Text);
                if (validTicket)
                {
                    ticketId = bunifuTextBoxTicket.Text;
                    TicketSelected = true;
                }
                else 
                {
                    // A rejected ticket, or a No at the confirmation, still closes the dialog.
                    // TicketSelected then stays false and ticketId stays empty.
                    ticketId = "";
                }

            }

            // These are saved whether or not the ticket was accepted. bool.ToString writes "True"
            // or "False", which Convert.ToBoolean in the constructor reads back.
            setting.SetSettings("SendEmail", bunifuCheckBoxEmail.Checked.ToString());
            setting.SetSettings("AttachTicket", bunifuCheckBoxTicket.Checked.ToString());
            setting.SetSettings("TicketNumber", bunifuTextBoxTicket.Text);

            EmailSelected = bunifuCheckBoxEmail.Checked;
            Close();

        }

        private bool CheckTicket(string id)
        {
            // The ticket number is escaped, so it stays one segment of the URL path.
            var client = new RestClient(Globals.ZendeskUrl + "/api/v2/tickets/" + Uri.EscapeDataString(id) + ".json")
            {
                Timeout = -1
            };
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", "Basic " + Globals.ZendeskToken);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            if (!response.IsSuccessful)
            {
                // A not-found ticket is told apart from other failures only by the
                // "RecordNotFound" text in the response body.
                if (response.Content.Contains("RecordNotFound"))
                {
                    Message.MessageBox("Ticket " + id + " is not found in the Draberia support system.", "Warning", Globals.MessageType.Warning);

                }
                else
                {
                    Message.MessageBox("There is an error verifying ticket " + id + ", the information will not be attached. \r\n" + response.Content, "Error", Globals.MessageType.Error);
                }
                return false;
            }
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Include,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            dynamic o = JsonConvert.DeserializeObject(response.Content, settings);
            requesterId = o["ticket"]["requester_id"].ToString();
            subject = o["ticket"]["subject"].ToString();
            // Globals.RequesterId is set before the user confirms, so it keeps this requester even
            // when the answer is No.
            Globals.RequesterId = requesterId;
            requesterName = GetRequester(requesterId);
            if (requesterName == null) return false;
            MessageWindow confirmWindow = new MessageWindow();
            confirmWindow.MessageBox("Is the ticket requested by " + requesterName + ",\r\nSubject - " + subject + "?", "Please confirm", Globals.MessageType.YesNo);
            // The ticket counts as valid only if the user answers Yes.
            return confirmWindow.YesNoDialog;
        }

        private string GetRequester(string id)
        {
            var client = new RestClient(Globals.ZendeskUrl + "/api/v2/users/" + id + ".json")
            {
                Timeout = -1
            };
            var request = new RestRequest(Method.GET);
            request.AddHeader("Authorization", "Basic " + Globals.ZendeskToken);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);
            if (!response.IsSuccessful)
            {
                Message.MessageBox("There is an error finding the requester of the ticket, the information will not be attached. \r\n" + response.Content, "Error", Globals.MessageType.Error);
                return null;
            }
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Include,
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            dynamic o = JsonConvert.DeserializeObject(response.Content, settings);
            return o["user"]["name"].ToString();
        }

        private void ThinButtonCancel_Click(object sender, EventArgs e)
        {
            cancelled = true;
            Close();
        }

        private void ButtonDefault_Click(object sender, EventArgs e)
        {
            // ButtonDefault is the form's AcceptButton at 1x1 size, so pressing Enter triggers it
            // without the button being seen.
            ProcessOk();
        }

        /// <summary>
        /// Overwrites any addresses loaded from saved settings in the constructor.
        /// </summary>
        public void SetEmail(string to, string cc)
        {
            TextBoxEmailTo.Text = to;
            TextBoxEmailCc.Text = cc;
        }

        private void EmailWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs on every close, including Cancel, so emailTo and emailCc always hold the
            // box contents. Callers need cancelled and EmailSelected to tell whether to send.
            emailTo = TextBoxEmailTo.Text;
            emailCc = TextBoxEmailCc.Text;
        }

        private void EmailWindow_Load(object sender, EventArgs e)
        {
            TextBoxEmailTo.Focus();
        }

        private void BunifuCheckBoxTicket_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {

        }

        private void BunifuCheckBoxEmail_CheckedChanged(object sender, Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs e)
        {

        }
    }
}
