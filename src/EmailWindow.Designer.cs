namespace ZalleVio
{
    partial class EmailWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailWindow));
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties5 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties6 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties7 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties8 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties9 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties10 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties11 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties12 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            this.ThinButtonOK = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ThinButtonCancel = new Bunifu.Framework.UI.BunifuThinButton2();
            this.labelTo = new System.Windows.Forms.Label();
            this.TextBoxEmailTo = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBoxEmailCc = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonDefault = new System.Windows.Forms.Button();
            this.bunifuCheckBoxTicket = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bunifuTextBoxTicket = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bunifuSeparator3 = new Bunifu.Framework.UI.BunifuSeparator();
            this.bunifuCheckBoxEmail = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.bunifuFormDock1 = new Bunifu.UI.WinForms.BunifuFormDock();
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThinButtonOK
            // 
            this.ThinButtonOK.ActiveBorderThickness = 1;
            this.ThinButtonOK.ActiveCornerRadius = 20;
            this.ThinButtonOK.ActiveFillColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonOK.ActiveForecolor = System.Drawing.Color.White;
            this.ThinButtonOK.ActiveLineColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ThinButtonOK.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ThinButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ThinButtonOK.BackgroundImage")));
            this.ThinButtonOK.ButtonText = "OK";
            this.tableLayoutPanel1.SetColumnSpan(this.ThinButtonOK, 2);
            this.ThinButtonOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThinButtonOK.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThinButtonOK.ForeColor = System.Drawing.Color.White;
            this.ThinButtonOK.IdleBorderThickness = 1;
            this.ThinButtonOK.IdleCornerRadius = 20;
            this.ThinButtonOK.IdleFillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ThinButtonOK.IdleForecolor = System.Drawing.Color.Gainsboro;
            this.ThinButtonOK.IdleLineColor = System.Drawing.Color.Gainsboro;
            this.ThinButtonOK.Location = new System.Drawing.Point(119, 271);
            this.ThinButtonOK.Margin = new System.Windows.Forms.Padding(5);
            this.ThinButtonOK.Name = "ThinButtonOK";
            this.ThinButtonOK.Size = new System.Drawing.Size(110, 39);
            this.ThinButtonOK.TabIndex = 5;
            this.ThinButtonOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThinButtonOK.Click += new System.EventHandler(this.ThinButtonOK_Click);
            // 
            // ThinButtonCancel
            // 
            this.ThinButtonCancel.ActiveBorderThickness = 1;
            this.ThinButtonCancel.ActiveCornerRadius = 20;
            this.ThinButtonCancel.ActiveFillColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonCancel.ActiveForecolor = System.Drawing.Color.White;
            this.ThinButtonCancel.ActiveLineColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ThinButtonCancel.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ThinButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ThinButtonCancel.BackgroundImage")));
            this.ThinButtonCancel.ButtonText = "Cancel";
            this.ThinButtonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThinButtonCancel.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThinButtonCancel.ForeColor = System.Drawing.Color.White;
            this.ThinButtonCancel.IdleBorderThickness = 1;
            this.ThinButtonCancel.IdleCornerRadius = 20;
            this.ThinButtonCancel.IdleFillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ThinButtonCancel.IdleForecolor = System.Drawing.Color.Gainsboro;
            this.ThinButtonCancel.IdleLineColor = System.Drawing.Color.Gainsboro;
            this.ThinButtonCancel.Location = new System.Drawing.Point(341, 271);
            this.ThinButtonCancel.Margin = new System.Windows.Forms.Padding(5);
            this.ThinButtonCancel.Name = "ThinButtonCancel";
            this.ThinButtonCancel.Size = new System.Drawing.Size(110, 39);
            this.ThinButtonCancel.TabIndex = 6;
            this.ThinButtonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThinButtonCancel.Click += new System.EventHandler(this.ThinButtonCancel_Click);
            // 
            // labelTo
            // 
            this.labelTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTo.AutoSize = true;
            this.labelTo.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTo.ForeColor = System.Drawing.Color.White;
            this.labelTo.Location = new System.Drawing.Point(58, 18);
            this.labelTo.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(106, 21);
            this.labelTo.TabIndex = 38;
            this.labelTo.Text = "Send Email To";
            // 
            // TextBoxEmailTo
            // 
            this.TextBoxEmailTo.AcceptsReturn = false;
            this.TextBoxEmailTo.AcceptsTab = false;
            this.TextBoxEmailTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxEmailTo.AnimationSpeed = 200;
            this.TextBoxEmailTo.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.TextBoxEmailTo.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.TextBoxEmailTo.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.TextBoxEmailTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextBoxEmailTo.BackgroundImage")));
            this.TextBoxEmailTo.BorderColorActive = System.Drawing.Color.FromArgb(30, 100, 174);
            this.TextBoxEmailTo.BorderColorDisabled = System.Drawing.Color.FromArgb(161, 161, 161);
            this.TextBoxEmailTo.BorderColorHover = System.Drawing.Color.FromArgb(30, 100, 174);
            this.TextBoxEmailTo.BorderColorIdle = System.Drawing.Color.DarkGray;
            this.TextBoxEmailTo.BorderRadius = 1;
            this.TextBoxEmailTo.BorderThickness = 1;
            this.TextBoxEmailTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tableLayoutPanel1.SetColumnSpan(this.TextBoxEmailTo, 2);
            this.TextBoxEmailTo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailTo.DefaultFont = new System.Drawing.Font("Segoe UI", 11.25F);
            this.TextBoxEmailTo.DefaultText = "";
            this.TextBoxEmailTo.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.TextBoxEmailTo.ForeColor = System.Drawing.Color.White;
            this.TextBoxEmailTo.HideSelection = true;
            this.TextBoxEmailTo.IconLeft = null;
            this.TextBoxEmailTo.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailTo.IconPadding = 10;
            this.TextBoxEmailTo.IconRight = null;
            this.TextBoxEmailTo.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailTo.Lines = new string[0];
            this.TextBoxEmailTo.Location = new System.Drawing.Point(207, 13);
            this.TextBoxEmailTo.MaxLength = 32767;
            this.TextBoxEmailTo.MinimumSize = new System.Drawing.Size(1, 1);
            this.TextBoxEmailTo.Modified = false;
            this.TextBoxEmailTo.Multiline = false;
            this.TextBoxEmailTo.Name = "TextBoxEmailTo";
            stateProperties1.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties1.FillColor = System.Drawing.Color.Empty;
            stateProperties1.ForeColor = System.Drawing.Color.Empty;
            stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailTo.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = System.Drawing.Color.FromArgb(161, 161, 161);
            stateProperties2.FillColor = System.Drawing.Color.White;
            stateProperties2.ForeColor = System.Drawing.Color.Empty;
            stateProperties2.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.TextBoxEmailTo.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties3.FillColor = System.Drawing.Color.Empty;
            stateProperties3.ForeColor = System.Drawing.Color.Empty;
            stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailTo.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = System.Drawing.Color.DarkGray;
            stateProperties4.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            stateProperties4.ForeColor = System.Drawing.Color.White;
            stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailTo.OnIdleState = stateProperties4;
            this.TextBoxEmailTo.PasswordChar = '\0';
            this.TextBoxEmailTo.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.TextBoxEmailTo.PlaceholderText = "";
            this.TextBoxEmailTo.ReadOnly = false;
            this.TextBoxEmailTo.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxEmailTo.SelectedText = "";
            this.TextBoxEmailTo.SelectionLength = 0;
            this.TextBoxEmailTo.SelectionStart = 0;
            this.TextBoxEmailTo.ShortcutsEnabled = true;
            this.TextBoxEmailTo.Size = new System.Drawing.Size(288, 31);
            this.TextBoxEmailTo.Style = Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox._Style.Bunifu;
            this.TextBoxEmailTo.TabIndex = 1;
            this.TextBoxEmailTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBoxEmailTo.TextMarginBottom = 0;
            this.TextBoxEmailTo.TextMarginLeft = 5;
            this.TextBoxEmailTo.TextMarginTop = 0;
            this.TextBoxEmailTo.TextPlaceholder = "";
            this.TextBoxEmailTo.UseSystemPasswordChar = false;
            this.TextBoxEmailTo.WordWrap = true;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(58, 75);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 21);
            this.label1.TabIndex = 41;
            this.label1.Text = "CC";
            // 
            // TextBoxEmailCc
            // 
            this.TextBoxEmailCc.AcceptsReturn = false;
            this.TextBoxEmailCc.AcceptsTab = false;
            this.TextBoxEmailCc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxEmailCc.AnimationSpeed = 200;
            this.TextBoxEmailCc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.TextBoxEmailCc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.TextBoxEmailCc.BackColor = System.Drawing.Color.Transparent;
            this.TextBoxEmailCc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextBoxEmailCc.BackgroundImage")));
            this.TextBoxEmailCc.BorderColorActive = System.Drawing.Color.White;
            this.TextBoxEmailCc.BorderColorDisabled = System.Drawing.Color.FromArgb(161, 161, 161);
            this.TextBoxEmailCc.BorderColorHover = System.Drawing.Color.White;
            this.TextBoxEmailCc.BorderColorIdle = System.Drawing.Color.DarkGray;
            this.TextBoxEmailCc.BorderRadius = 1;
            this.TextBoxEmailCc.BorderThickness = 1;
            this.TextBoxEmailCc.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tableLayoutPanel1.SetColumnSpan(this.TextBoxEmailCc, 2);
            this.TextBoxEmailCc.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailCc.DefaultFont = new System.Drawing.Font("Segoe UI", 11.25F);
            this.TextBoxEmailCc.DefaultText = "";
            this.TextBoxEmailCc.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.TextBoxEmailCc.ForeColor = System.Drawing.Color.White;
            this.TextBoxEmailCc.HideSelection = true;
            this.TextBoxEmailCc.IconLeft = null;
            this.TextBoxEmailCc.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailCc.IconPadding = 10;
            this.TextBoxEmailCc.IconRight = null;
            this.TextBoxEmailCc.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxEmailCc.Lines = new string[0];
            this.TextBoxEmailCc.Location = new System.Drawing.Point(207, 70);
            this.TextBoxEmailCc.MaxLength = 32767;
            this.TextBoxEmailCc.MinimumSize = new System.Drawing.Size(1, 1);
            this.TextBoxEmailCc.Modified = false;
            this.TextBoxEmailCc.Multiline = false;
            this.TextBoxEmailCc.Name = "TextBoxEmailCc";
            stateProperties5.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties5.FillColor = System.Drawing.Color.Empty;
            stateProperties5.ForeColor = System.Drawing.Color.Empty;
            stateProperties5.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailCc.OnActiveState = stateProperties5;
            stateProperties6.BorderColor = System.Drawing.Color.FromArgb(161, 161, 161);
            stateProperties6.FillColor = System.Drawing.Color.White;
            stateProperties6.ForeColor = System.Drawing.Color.Empty;
            stateProperties6.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.TextBoxEmailCc.OnDisabledState = stateProperties6;
            stateProperties7.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties7.FillColor = System.Drawing.Color.Empty;
            stateProperties7.ForeColor = System.Drawing.Color.Empty;
            stateProperties7.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailCc.OnHoverState = stateProperties7;
            stateProperties8.BorderColor = System.Drawing.Color.DarkGray;
            stateProperties8.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            stateProperties8.ForeColor = System.Drawing.Color.White;
            stateProperties8.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxEmailCc.OnIdleState = stateProperties8;
            this.TextBoxEmailCc.PasswordChar = '\0';
            this.TextBoxEmailCc.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.TextBoxEmailCc.PlaceholderText = "";
            this.TextBoxEmailCc.ReadOnly = false;
            this.TextBoxEmailCc.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxEmailCc.SelectedText = "";
            this.TextBoxEmailCc.SelectionLength = 0;
            this.TextBoxEmailCc.SelectionStart = 0;
            this.TextBoxEmailCc.ShortcutsEnabled = true;
            this.TextBoxEmailCc.Size = new System.Drawing.Size(288, 31);
            this.TextBoxEmailCc.Style = Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox._Style.Bunifu;
            this.TextBoxEmailCc.TabIndex = 2;
            this.TextBoxEmailCc.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBoxEmailCc.TextMarginBottom = 0;
            this.TextBoxEmailCc.TextMarginLeft = 5;
            this.TextBoxEmailCc.TextMarginTop = 0;
            this.TextBoxEmailCc.TextPlaceholder = "";
            this.TextBoxEmailCc.UseSystemPasswordChar = false;
            this.TextBoxEmailCc.WordWrap = true;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Font = new System.Drawing.Font("Segoe UI Light", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(317, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 19);
            this.label2.TabIndex = 43;
            this.label2.Text = "Separate emails with comma";
            // 
            // ButtonDefault
            // 
            this.ButtonDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonDefault.ForeColor = System.Drawing.Color.FromArgb(52, 73, 94);
            this.ButtonDefault.Location = new System.Drawing.Point(458, 463);
            this.ButtonDefault.Name = "ButtonDefault";
            this.ButtonDefault.Size = new System.Drawing.Size(1, 1);
            this.ButtonDefault.TabIndex = 44;
            this.ButtonDefault.Text = "Default";
            this.ButtonDefault.UseVisualStyleBackColor = false;
            this.ButtonDefault.Click += new System.EventHandler(this.ButtonDefault_Click);
            // 
            // bunifuCheckBoxTicket
            // 
            this.bunifuCheckBoxTicket.AllowBindingControlAnimation = true;
            this.bunifuCheckBoxTicket.AllowBindingControlColorChanges = false;
            this.bunifuCheckBoxTicket.AllowBindingControlLocation = true;
            this.bunifuCheckBoxTicket.AllowCheckBoxAnimation = false;
            this.bunifuCheckBoxTicket.AllowCheckmarkAnimation = true;
            this.bunifuCheckBoxTicket.AllowOnHoverStates = true;
            this.bunifuCheckBoxTicket.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bunifuCheckBoxTicket.AutoCheck = true;
            this.bunifuCheckBoxTicket.BackColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxTicket.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bunifuCheckBoxTicket.BackgroundImage")));
            this.bunifuCheckBoxTicket.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bunifuCheckBoxTicket.BindingControlPosition = Bunifu.UI.WinForms.BunifuCheckBox.BindingControlPositions.Right;
            this.bunifuCheckBoxTicket.BorderRadius = 12;
            this.bunifuCheckBoxTicket.Checked = false;
            this.bunifuCheckBoxTicket.CheckState = Bunifu.UI.WinForms.BunifuCheckBox.CheckStates.Unchecked;
            this.bunifuCheckBoxTicket.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuCheckBoxTicket.CustomCheckmarkImage = null;
            this.bunifuCheckBoxTicket.Location = new System.Drawing.Point(3, 217);
            this.bunifuCheckBoxTicket.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bunifuCheckBoxTicket.MinimumSize = new System.Drawing.Size(24, 24);
            this.bunifuCheckBoxTicket.Name = "bunifuCheckBoxTicket";
            this.bunifuCheckBoxTicket.OnCheck.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxTicket.OnCheck.BorderRadius = 12;
            this.bunifuCheckBoxTicket.OnCheck.BorderThickness = 2;
            this.bunifuCheckBoxTicket.OnCheck.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxTicket.OnCheck.CheckmarkColor = System.Drawing.Color.White;
            this.bunifuCheckBoxTicket.OnCheck.CheckmarkThickness = 2;
            this.bunifuCheckBoxTicket.OnDisable.BorderColor = System.Drawing.Color.LightGray;
            this.bunifuCheckBoxTicket.OnDisable.BorderRadius = 12;
            this.bunifuCheckBoxTicket.OnDisable.BorderThickness = 2;
            this.bunifuCheckBoxTicket.OnDisable.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxTicket.OnDisable.CheckmarkColor = System.Drawing.Color.LightGray;
            this.bunifuCheckBoxTicket.OnDisable.CheckmarkThickness = 2;
            this.bunifuCheckBoxTicket.OnHoverChecked.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxTicket.OnHoverChecked.BorderRadius = 12;
            this.bunifuCheckBoxTicket.OnHoverChecked.BorderThickness = 2;
            this.bunifuCheckBoxTicket.OnHoverChecked.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxTicket.OnHoverChecked.CheckmarkColor = System.Drawing.Color.White;
            this.bunifuCheckBoxTicket.OnHoverChecked.CheckmarkThickness = 2;
            this.bunifuCheckBoxTicket.OnHoverUnchecked.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxTicket.OnHoverUnchecked.BorderRadius = 12;
            this.bunifuCheckBoxTicket.OnHoverUnchecked.BorderThickness = 1;
            this.bunifuCheckBoxTicket.OnHoverUnchecked.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxTicket.OnUncheck.BorderColor = System.Drawing.Color.DarkGray;
            this.bunifuCheckBoxTicket.OnUncheck.BorderRadius = 12;
            this.bunifuCheckBoxTicket.OnUncheck.BorderThickness = 1;
            this.bunifuCheckBoxTicket.OnUncheck.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxTicket.Size = new System.Drawing.Size(24, 24);
            this.bunifuCheckBoxTicket.Style = Bunifu.UI.WinForms.BunifuCheckBox.CheckBoxStyles.Bunifu;
            this.bunifuCheckBoxTicket.TabIndex = 3;
            this.bunifuCheckBoxTicket.ThreeState = false;
            this.bunifuCheckBoxTicket.ToolTipText = null;
            this.bunifuCheckBoxTicket.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.BunifuCheckBoxTicket_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(58, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(191, 21);
            this.label3.TabIndex = 46;
            this.label3.Text = "Attach to an existing ticket";
            this.toolTip1.SetToolTip(this.label3, "Only if instructed and if a ticket has already been created with Draberia support");
            // 
            // bunifuTextBoxTicket
            // 
            this.bunifuTextBoxTicket.AcceptsReturn = false;
            this.bunifuTextBoxTicket.AcceptsTab = false;
            this.bunifuTextBoxTicket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bunifuTextBoxTicket.AnimationSpeed = 200;
            this.bunifuTextBoxTicket.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.bunifuTextBoxTicket.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.bunifuTextBoxTicket.BackColor = System.Drawing.Color.Transparent;
            this.bunifuTextBoxTicket.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bunifuTextBoxTicket.BackgroundImage")));
            this.bunifuTextBoxTicket.BorderColorActive = System.Drawing.Color.White;
            this.bunifuTextBoxTicket.BorderColorDisabled = System.Drawing.Color.FromArgb(161, 161, 161);
            this.bunifuTextBoxTicket.BorderColorHover = System.Drawing.Color.White;
            this.bunifuTextBoxTicket.BorderColorIdle = System.Drawing.Color.DarkGray;
            this.bunifuTextBoxTicket.BorderRadius = 1;
            this.bunifuTextBoxTicket.BorderThickness = 1;
            this.bunifuTextBoxTicket.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.bunifuTextBoxTicket.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.bunifuTextBoxTicket.DefaultFont = new System.Drawing.Font("Segoe UI", 11.25F);
            this.bunifuTextBoxTicket.DefaultText = "";
            this.bunifuTextBoxTicket.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.bunifuTextBoxTicket.ForeColor = System.Drawing.Color.White;
            this.bunifuTextBoxTicket.HideSelection = true;
            this.bunifuTextBoxTicket.IconLeft = null;
            this.bunifuTextBoxTicket.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.bunifuTextBoxTicket.IconPadding = 10;
            this.bunifuTextBoxTicket.IconRight = null;
            this.bunifuTextBoxTicket.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.bunifuTextBoxTicket.Lines = new string[0];
            this.bunifuTextBoxTicket.Location = new System.Drawing.Point(297, 214);
            this.bunifuTextBoxTicket.MaxLength = 32767;
            this.bunifuTextBoxTicket.MinimumSize = new System.Drawing.Size(1, 1);
            this.bunifuTextBoxTicket.Modified = false;
            this.bunifuTextBoxTicket.Multiline = false;
            this.bunifuTextBoxTicket.Name = "bunifuTextBoxTicket";
            stateProperties9.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties9.FillColor = System.Drawing.Color.Empty;
            stateProperties9.ForeColor = System.Drawing.Color.Empty;
            stateProperties9.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.bunifuTextBoxTicket.OnActiveState = stateProperties9;
            stateProperties10.BorderColor = System.Drawing.Color.FromArgb(161, 161, 161);
            stateProperties10.FillColor = System.Drawing.Color.White;
            stateProperties10.ForeColor = System.Drawing.Color.Empty;
            stateProperties10.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.bunifuTextBoxTicket.OnDisabledState = stateProperties10;
            stateProperties11.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties11.FillColor = System.Drawing.Color.Empty;
            stateProperties11.ForeColor = System.Drawing.Color.Empty;
            stateProperties11.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.bunifuTextBoxTicket.OnHoverState = stateProperties11;
            stateProperties12.BorderColor = System.Drawing.Color.DarkGray;
            stateProperties12.FillColor = System.Drawing.Color.FromArgb(54, 56, 69);
            stateProperties12.ForeColor = System.Drawing.Color.White;
            stateProperties12.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.bunifuTextBoxTicket.OnIdleState = stateProperties12;
            this.bunifuTextBoxTicket.PasswordChar = '\0';
            this.bunifuTextBoxTicket.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.bunifuTextBoxTicket.PlaceholderText = "";
            this.bunifuTextBoxTicket.ReadOnly = false;
            this.bunifuTextBoxTicket.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.bunifuTextBoxTicket.SelectedText = "";
            this.bunifuTextBoxTicket.SelectionLength = 0;
            this.bunifuTextBoxTicket.SelectionStart = 0;
            this.bunifuTextBoxTicket.ShortcutsEnabled = true;
            this.bunifuTextBoxTicket.Size = new System.Drawing.Size(198, 31);
            this.bunifuTextBoxTicket.Style = Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox._Style.Bunifu;
            this.bunifuTextBoxTicket.TabIndex = 4;
            this.bunifuTextBoxTicket.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.bunifuTextBoxTicket.TextMarginBottom = 0;
            this.bunifuTextBoxTicket.TextMarginLeft = 5;
            this.bunifuTextBoxTicket.TextMarginTop = 0;
            this.bunifuTextBoxTicket.TextPlaceholder = "";
            this.bunifuTextBoxTicket.UseSystemPasswordChar = false;
            this.bunifuTextBoxTicket.WordWrap = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.96078F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.03922F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
            this.tableLayoutPanel1.Controls.Add(this.bunifuSeparator3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxEmailTo, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxEmailCc, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.bunifuCheckBoxEmail, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.bunifuCheckBoxTicket, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.bunifuTextBoxTicket, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.ThinButtonCancel, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.ThinButtonOK, 1, 5);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(49, 75);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(498, 315);
            this.tableLayoutPanel1.TabIndex = 48;
            // 
            // bunifuSeparator3
            // 
            this.bunifuSeparator3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.bunifuSeparator3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.bunifuSeparator3, 4);
            this.bunifuSeparator3.LineColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator3.LineThickness = 1;
            this.bunifuSeparator3.Location = new System.Drawing.Point(3, 158);
            this.bunifuSeparator3.Name = "bunifuSeparator3";
            this.bunifuSeparator3.Size = new System.Drawing.Size(492, 28);
            this.bunifuSeparator3.TabIndex = 49;
            this.bunifuSeparator3.Transparency = 255;
            this.bunifuSeparator3.Vertical = false;
            // 
            // bunifuCheckBoxEmail
            // 
            this.bunifuCheckBoxEmail.AllowBindingControlAnimation = true;
            this.bunifuCheckBoxEmail.AllowBindingControlColorChanges = false;
            this.bunifuCheckBoxEmail.AllowBindingControlLocation = true;
            this.bunifuCheckBoxEmail.AllowCheckBoxAnimation = false;
            this.bunifuCheckBoxEmail.AllowCheckmarkAnimation = true;
            this.bunifuCheckBoxEmail.AllowOnHoverStates = true;
            this.bunifuCheckBoxEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bunifuCheckBoxEmail.AutoCheck = true;
            this.bunifuCheckBoxEmail.BackColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bunifuCheckBoxEmail.BackgroundImage")));
            this.bunifuCheckBoxEmail.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bunifuCheckBoxEmail.BindingControlPosition = Bunifu.UI.WinForms.BunifuCheckBox.BindingControlPositions.Right;
            this.bunifuCheckBoxEmail.BorderRadius = 12;
            this.bunifuCheckBoxEmail.Checked = false;
            this.bunifuCheckBoxEmail.CheckState = Bunifu.UI.WinForms.BunifuCheckBox.CheckStates.Unchecked;
            this.bunifuCheckBoxEmail.Cursor = System.Windows.Forms.Cursors.Default;
            this.bunifuCheckBoxEmail.CustomCheckmarkImage = null;
            this.bunifuCheckBoxEmail.Location = new System.Drawing.Point(3, 16);
            this.bunifuCheckBoxEmail.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bunifuCheckBoxEmail.MinimumSize = new System.Drawing.Size(24, 24);
            this.bunifuCheckBoxEmail.Name = "bunifuCheckBoxEmail";
            this.bunifuCheckBoxEmail.OnCheck.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxEmail.OnCheck.BorderRadius = 12;
            this.bunifuCheckBoxEmail.OnCheck.BorderThickness = 2;
            this.bunifuCheckBoxEmail.OnCheck.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxEmail.OnCheck.CheckmarkColor = System.Drawing.Color.White;
            this.bunifuCheckBoxEmail.OnCheck.CheckmarkThickness = 2;
            this.bunifuCheckBoxEmail.OnDisable.BorderColor = System.Drawing.Color.LightGray;
            this.bunifuCheckBoxEmail.OnDisable.BorderRadius = 12;
            this.bunifuCheckBoxEmail.OnDisable.BorderThickness = 2;
            this.bunifuCheckBoxEmail.OnDisable.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxEmail.OnDisable.CheckmarkColor = System.Drawing.Color.LightGray;
            this.bunifuCheckBoxEmail.OnDisable.CheckmarkThickness = 2;
            this.bunifuCheckBoxEmail.OnHoverChecked.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxEmail.OnHoverChecked.BorderRadius = 12;
            this.bunifuCheckBoxEmail.OnHoverChecked.BorderThickness = 2;
            this.bunifuCheckBoxEmail.OnHoverChecked.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxEmail.OnHoverChecked.CheckmarkColor = System.Drawing.Color.White;
            this.bunifuCheckBoxEmail.OnHoverChecked.CheckmarkThickness = 2;
            this.bunifuCheckBoxEmail.OnHoverUnchecked.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.bunifuCheckBoxEmail.OnHoverUnchecked.BorderRadius = 12;
            this.bunifuCheckBoxEmail.OnHoverUnchecked.BorderThickness = 1;
            this.bunifuCheckBoxEmail.OnHoverUnchecked.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxEmail.OnUncheck.BorderColor = System.Drawing.Color.DarkGray;
            this.bunifuCheckBoxEmail.OnUncheck.BorderRadius = 12;
            this.bunifuCheckBoxEmail.OnUncheck.BorderThickness = 1;
            this.bunifuCheckBoxEmail.OnUncheck.CheckBoxColor = System.Drawing.Color.Transparent;
            this.bunifuCheckBoxEmail.Size = new System.Drawing.Size(24, 24);
            this.bunifuCheckBoxEmail.Style = Bunifu.UI.WinForms.BunifuCheckBox.CheckBoxStyles.Bunifu;
            this.bunifuCheckBoxEmail.TabIndex = 0;
            this.bunifuCheckBoxEmail.ThreeState = false;
            this.bunifuCheckBoxEmail.ToolTipText = null;
            this.bunifuCheckBoxEmail.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.BunifuCheckBoxEmail_CheckedChanged);
            // 
            // bunifuFormDock1
            // 
            this.bunifuFormDock1.AllowFormDragging = true;
            this.bunifuFormDock1.AllowFormDropShadow = true;
            this.bunifuFormDock1.AllowFormResizing = true;
            this.bunifuFormDock1.AllowHidingBottomRegion = true;
            this.bunifuFormDock1.AllowOpacityChangesWhileDragging = false;
            this.bunifuFormDock1.BorderOptions.BottomBorder.BorderColor = System.Drawing.Color.Silver;
            this.bunifuFormDock1.BorderOptions.BottomBorder.BorderThickness = 1;
            this.bunifuFormDock1.BorderOptions.BottomBorder.ShowBorder = true;
            this.bunifuFormDock1.BorderOptions.LeftBorder.BorderColor = System.Drawing.Color.Silver;
            this.bunifuFormDock1.BorderOptions.LeftBorder.BorderThickness = 1;
            this.bunifuFormDock1.BorderOptions.LeftBorder.ShowBorder = true;
            this.bunifuFormDock1.BorderOptions.RightBorder.BorderColor = System.Drawing.Color.Silver;
            this.bunifuFormDock1.BorderOptions.RightBorder.BorderThickness = 1;
            this.bunifuFormDock1.BorderOptions.RightBorder.ShowBorder = true;
            this.bunifuFormDock1.BorderOptions.TopBorder.BorderColor = System.Drawing.Color.Silver;
            this.bunifuFormDock1.BorderOptions.TopBorder.BorderThickness = 1;
            this.bunifuFormDock1.BorderOptions.TopBorder.ShowBorder = true;
            this.bunifuFormDock1.ContainerControl = this;
            this.bunifuFormDock1.DockingIndicatorsColor = System.Drawing.Color.FromArgb(202, 215, 233);
            this.bunifuFormDock1.DockingIndicatorsOpacity = 0.5D;
            this.bunifuFormDock1.DockingOptions.DockAll = true;
            this.bunifuFormDock1.DockingOptions.DockBottomLeft = true;
            this.bunifuFormDock1.DockingOptions.DockBottomRight = true;
            this.bunifuFormDock1.DockingOptions.DockFullScreen = true;
            this.bunifuFormDock1.DockingOptions.DockLeft = true;
            this.bunifuFormDock1.DockingOptions.DockRight = true;
            this.bunifuFormDock1.DockingOptions.DockTopLeft = true;
            this.bunifuFormDock1.DockingOptions.DockTopRight = true;
            this.bunifuFormDock1.FormDraggingOpacity = 0.9D;
            this.bunifuFormDock1.ParentForm = this;
            this.bunifuFormDock1.ShowCursorChanges = true;
            this.bunifuFormDock1.ShowDockingIndicators = true;
            this.bunifuFormDock1.TitleBarOptions.AllowFormDragging = true;
            this.bunifuFormDock1.TitleBarOptions.BunifuFormDock = this.bunifuFormDock1;
            this.bunifuFormDock1.TitleBarOptions.DoubleClickToExpandWindow = true;
            this.bunifuFormDock1.TitleBarOptions.TitleBarControl = this.panelTop;
            this.bunifuFormDock1.TitleBarOptions.UseBackColorOnDockingIndicators = false;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(590, 35);
            this.panelTop.TabIndex = 49;
            // 
            // EmailWindow
            // 
            this.AcceptButton = this.ButtonDefault;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ClientSize = new System.Drawing.Size(590, 434);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ButtonDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(488, 320);
            this.Name = "EmailWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EmailWindow";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.EmailWindow_FormClosed);
            this.Load += new System.EventHandler(this.EmailWindow_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonCancel;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonOK;
        private System.Windows.Forms.Label labelTo;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxEmailTo;
        private System.Windows.Forms.Label label2;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxEmailCc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonDefault;
        private Bunifu.UI.WinForms.BunifuCheckBox bunifuCheckBoxTicket;
        private System.Windows.Forms.Label label3;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox bunifuTextBoxTicket;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Bunifu.UI.WinForms.BunifuCheckBox bunifuCheckBoxEmail;
        private Bunifu.Framework.UI.BunifuSeparator bunifuSeparator3;
        private Bunifu.UI.WinForms.BunifuFormDock bunifuFormDock1;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
