namespace ZalleVio
{
    partial class LogWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties1 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties2 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties3 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties stateProperties4 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox.StateProperties();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogWindow));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TextBoxLogFile = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelFormatJson = new System.Windows.Forms.Label();
            this.labelFilter = new System.Windows.Forms.Label();
            this.CheckBoxFormatJson = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.ComboBoxFilters = new Bunifu.UI.WinForms.BunifuDropdown();
            this.labelWordWrap = new System.Windows.Forms.Label();
            this.ThinButtonSearch = new Bunifu.Framework.UI.BunifuThinButton2();
            this.labelShowError = new System.Windows.Forms.Label();
            this.CheckBoxWordWrap = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.ThinButtonSaveAs = new Bunifu.Framework.UI.BunifuThinButton2();
            this.CheckBoxError = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.ThinButtonBrowse = new Bunifu.Framework.UI.BunifuThinButton2();
            this.parserLog = new QWhale.Syntax.Parser();
            this.syntaxEditLog = new QWhale.Editor.SyntaxEdit(this.components);
            this.parserFrst = new QWhale.Syntax.Parser();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1091, 94);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 284F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelShowError, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFormatJson, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.CheckBoxError, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFilter, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.CheckBoxFormatJson, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.ComboBoxFilters, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TextBoxLogFile, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ThinButtonBrowse, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.ThinButtonSaveAs, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.ThinButtonSearch, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWordWrap, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.CheckBoxWordWrap, 4, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(956, 96);
            this.tableLayoutPanel1.TabIndex = 38;
            // 
            // TextBoxLogFile
            // 
            this.TextBoxLogFile.AcceptsReturn = false;
            this.TextBoxLogFile.AcceptsTab = false;
            this.TextBoxLogFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxLogFile.AnimationSpeed = 200;
            this.TextBoxLogFile.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.TextBoxLogFile.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.TextBoxLogFile.BackColor = System.Drawing.Color.Transparent;
            this.TextBoxLogFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextBoxLogFile.BackgroundImage")));
            this.TextBoxLogFile.BorderColorActive = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(100)))), ((int)(((byte)(174)))));
            this.TextBoxLogFile.BorderColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(161)))), ((int)(((byte)(161)))));
            this.TextBoxLogFile.BorderColorHover = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(100)))), ((int)(((byte)(174)))));
            this.TextBoxLogFile.BorderColorIdle = System.Drawing.Color.Silver;
            this.TextBoxLogFile.BorderRadius = 1;
            this.TextBoxLogFile.BorderThickness = 1;
            this.TextBoxLogFile.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tableLayoutPanel1.SetColumnSpan(this.TextBoxLogFile, 2);
            this.TextBoxLogFile.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxLogFile.DefaultFont = new System.Drawing.Font("Segoe UI", 11.25F);
            this.TextBoxLogFile.DefaultText = "";
            this.TextBoxLogFile.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(82)))));
            this.TextBoxLogFile.ForeColor = System.Drawing.Color.White;
            this.TextBoxLogFile.HideSelection = true;
            this.TextBoxLogFile.IconLeft = null;
            this.TextBoxLogFile.IconLeftCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxLogFile.IconPadding = 10;
            this.TextBoxLogFile.IconRight = null;
            this.TextBoxLogFile.IconRightCursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBoxLogFile.Lines = new string[0];
            this.TextBoxLogFile.Location = new System.Drawing.Point(65, 8);
            this.TextBoxLogFile.MaxLength = 32767;
            this.TextBoxLogFile.MinimumSize = new System.Drawing.Size(1, 1);
            this.TextBoxLogFile.Modified = false;
            this.TextBoxLogFile.Multiline = false;
            this.TextBoxLogFile.Name = "TextBoxLogFile";
            stateProperties1.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties1.FillColor = System.Drawing.Color.Empty;
            stateProperties1.ForeColor = System.Drawing.Color.Empty;
            stateProperties1.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxLogFile.OnActiveState = stateProperties1;
            stateProperties2.BorderColor = System.Drawing.Color.FromArgb(161, 161, 161);
            stateProperties2.FillColor = System.Drawing.Color.White;
            stateProperties2.ForeColor = System.Drawing.Color.Empty;
            stateProperties2.PlaceholderForeColor = System.Drawing.Color.Silver;
            this.TextBoxLogFile.OnDisabledState = stateProperties2;
            stateProperties3.BorderColor = System.Drawing.Color.FromArgb(30, 100, 174);
            stateProperties3.FillColor = System.Drawing.Color.Empty;
            stateProperties3.ForeColor = System.Drawing.Color.Empty;
            stateProperties3.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxLogFile.OnHoverState = stateProperties3;
            stateProperties4.BorderColor = System.Drawing.Color.Silver;
            stateProperties4.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(82)))));
            stateProperties4.ForeColor = System.Drawing.Color.White;
            stateProperties4.PlaceholderForeColor = System.Drawing.Color.Empty;
            this.TextBoxLogFile.OnIdleState = stateProperties4;
            this.TextBoxLogFile.PasswordChar = '\0';
            this.TextBoxLogFile.PlaceholderForeColor = System.Drawing.Color.DarkGray;
            this.TextBoxLogFile.PlaceholderText = "Select agent log file...";
            this.TextBoxLogFile.ReadOnly = false;
            this.TextBoxLogFile.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.TextBoxLogFile.SelectedText = "";
            this.TextBoxLogFile.SelectionLength = 0;
            this.TextBoxLogFile.SelectionStart = 0;
            this.TextBoxLogFile.ShortcutsEnabled = true;
            this.TextBoxLogFile.Size = new System.Drawing.Size(424, 31);
            this.TextBoxLogFile.Style = Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox._Style.Bunifu;
            this.TextBoxLogFile.TabIndex = 25;
            this.TextBoxLogFile.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.TextBoxLogFile.TextMarginBottom = 0;
            this.TextBoxLogFile.TextMarginLeft = 5;
            this.TextBoxLogFile.TextMarginTop = 0;
            this.TextBoxLogFile.TextPlaceholder = "Select agent log file...";
            this.TextBoxLogFile.UseSystemPasswordChar = false;
            this.TextBoxLogFile.WordWrap = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 17);
            this.label2.TabIndex = 40;
            this.label2.Text = "File";
            // 
            // labelFormatJson
            // 
            this.labelFormatJson.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFormatJson.AutoSize = true;
            this.labelFormatJson.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.labelFormatJson.ForeColor = System.Drawing.Color.White;
            this.labelFormatJson.Location = new System.Drawing.Point(833, 15);
            this.labelFormatJson.Name = "labelFormatJson";
            this.labelFormatJson.Size = new System.Drawing.Size(85, 17);
            this.labelFormatJson.TabIndex = 34;
            this.labelFormatJson.Text = "Format JSON";
            // 
            // labelFilter
            // 
            this.labelFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilter.AutoSize = true;
            this.labelFilter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.labelFilter.ForeColor = System.Drawing.Color.White;
            this.labelFilter.Location = new System.Drawing.Point(3, 63);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(42, 17);
            this.labelFilter.TabIndex = 39;
            this.labelFilter.Text = "Filters";
            // 
            // CheckBoxFormatJson
            // 
            this.CheckBoxFormatJson.AllowBindingControlAnimation = true;
            this.CheckBoxFormatJson.AllowBindingControlColorChanges = false;
            this.CheckBoxFormatJson.AllowBindingControlLocation = true;
            this.CheckBoxFormatJson.AllowCheckBoxAnimation = false;
            this.CheckBoxFormatJson.AllowCheckmarkAnimation = true;
            this.CheckBoxFormatJson.AllowOnHoverStates = true;
            this.CheckBoxFormatJson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxFormatJson.AutoCheck = true;
            this.CheckBoxFormatJson.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxFormatJson.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxFormatJson.BackgroundImage")));
            this.CheckBoxFormatJson.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CheckBoxFormatJson.BindingControlPosition = Bunifu.UI.WinForms.BunifuCheckBox.BindingControlPositions.Right;
            this.CheckBoxFormatJson.BorderRadius = 12;
            this.CheckBoxFormatJson.Checked = true;
            this.CheckBoxFormatJson.CheckState = Bunifu.UI.WinForms.BunifuCheckBox.CheckStates.Checked;
            this.CheckBoxFormatJson.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckBoxFormatJson.CustomCheckmarkImage = null;
            this.CheckBoxFormatJson.Location = new System.Drawing.Point(805, 13);
            this.CheckBoxFormatJson.MinimumSize = new System.Drawing.Size(20, 20);
            this.CheckBoxFormatJson.Name = "CheckBoxFormatJson";
            this.CheckBoxFormatJson.OnCheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnCheck.BorderRadius = 2;
            this.CheckBoxFormatJson.OnCheck.BorderThickness = 2;
            this.CheckBoxFormatJson.OnCheck.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnCheck.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxFormatJson.OnCheck.CheckmarkThickness = 2;
            this.CheckBoxFormatJson.OnDisable.BorderColor = System.Drawing.Color.LightGray;
            this.CheckBoxFormatJson.OnDisable.BorderRadius = 2;
            this.CheckBoxFormatJson.OnDisable.BorderThickness = 2;
            this.CheckBoxFormatJson.OnDisable.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxFormatJson.OnDisable.CheckmarkColor = System.Drawing.Color.LightGray;
            this.CheckBoxFormatJson.OnDisable.CheckmarkThickness = 2;
            this.CheckBoxFormatJson.OnHoverChecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnHoverChecked.BorderRadius = 2;
            this.CheckBoxFormatJson.OnHoverChecked.BorderThickness = 2;
            this.CheckBoxFormatJson.OnHoverChecked.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnHoverChecked.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxFormatJson.OnHoverChecked.CheckmarkThickness = 2;
            this.CheckBoxFormatJson.OnHoverChecked.UseBorderThicknessForCheckmark = true;
            this.CheckBoxFormatJson.OnHoverUnchecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnHoverUnchecked.BorderRadius = 2;
            this.CheckBoxFormatJson.OnHoverUnchecked.BorderThickness = 1;
            this.CheckBoxFormatJson.OnHoverUnchecked.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxFormatJson.OnUncheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxFormatJson.OnUncheck.BorderRadius = 2;
            this.CheckBoxFormatJson.OnUncheck.BorderThickness = 1;
            this.CheckBoxFormatJson.OnUncheck.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxFormatJson.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxFormatJson.Style = Bunifu.UI.WinForms.BunifuCheckBox.CheckBoxStyles.Bunifu;
            this.CheckBoxFormatJson.TabIndex = 33;
            this.CheckBoxFormatJson.ThreeState = false;
            this.CheckBoxFormatJson.ToolTipText = null;
            this.CheckBoxFormatJson.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxFormatJson_CheckedChanged);
            // 
            // ComboBoxFilters
            // 
            this.ComboBoxFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.ComboBoxFilters.BackColor = System.Drawing.Color.Transparent;
            this.ComboBoxFilters.BackgroundColor = System.Drawing.Color.White;
            this.ComboBoxFilters.BorderColor = System.Drawing.Color.Silver;
            this.ComboBoxFilters.BorderRadius = 1;
            this.ComboBoxFilters.Color = System.Drawing.Color.Silver;
            this.ComboBoxFilters.Direction = Bunifu.UI.WinForms.BunifuDropdown.Directions.Down;
            this.ComboBoxFilters.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ComboBoxFilters.DisabledBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ComboBoxFilters.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ComboBoxFilters.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.ComboBoxFilters.DisabledIndicatorColor = System.Drawing.Color.DarkGray;
            this.ComboBoxFilters.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBoxFilters.DropdownBorderThickness = Bunifu.UI.WinForms.BunifuDropdown.BorderThickness.Regular;
            this.ComboBoxFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFilters.DropDownTextAlign = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.ComboBoxFilters.DropDownWidth = 300;
            this.ComboBoxFilters.FillDropDown = true;
            this.ComboBoxFilters.FillIndicator = false;
            this.ComboBoxFilters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComboBoxFilters.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ComboBoxFilters.ForeColor = System.Drawing.Color.Black;
            this.ComboBoxFilters.FormattingEnabled = true;
            this.ComboBoxFilters.Icon = null;
            this.ComboBoxFilters.IndicatorAlignment = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.ComboBoxFilters.IndicatorColor = System.Drawing.Color.DarkGray;
            this.ComboBoxFilters.IndicatorLocation = Bunifu.UI.WinForms.BunifuDropdown.Indicator.Right;
            this.ComboBoxFilters.IndicatorThickness = 2;
            this.ComboBoxFilters.IsDropdownOpened = false;
            this.ComboBoxFilters.ItemBackColor = System.Drawing.Color.White;
            this.ComboBoxFilters.ItemBorderColor = System.Drawing.Color.White;
            this.ComboBoxFilters.ItemForeColor = System.Drawing.Color.Black;
            this.ComboBoxFilters.ItemHeight = 26;
            this.ComboBoxFilters.ItemHighLightColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ComboBoxFilters.ItemHighLightForeColor = System.Drawing.Color.White;
            this.ComboBoxFilters.ItemTopMargin = 3;
            this.ComboBoxFilters.Location = new System.Drawing.Point(65, 56);
            this.ComboBoxFilters.MaxDropDownItems = 15;
            this.ComboBoxFilters.Name = "ComboBoxFilters";
            this.ComboBoxFilters.Size = new System.Drawing.Size(209, 32);
            this.ComboBoxFilters.TabIndex = 37;
            this.ComboBoxFilters.Text = null;
            this.ComboBoxFilters.TextAlignment = Bunifu.UI.WinForms.BunifuDropdown.TextAlign.Left;
            this.ComboBoxFilters.TextLeftMargin = 5;
            this.ComboBoxFilters.SelectedValueChanged += new System.EventHandler(this.ComboBoxFilters_SelectedValueChanged);
            // 
            // labelWordWrap
            // 
            this.labelWordWrap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWordWrap.AutoSize = true;
            this.labelWordWrap.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.labelWordWrap.ForeColor = System.Drawing.Color.White;
            this.labelWordWrap.Location = new System.Drawing.Point(670, 15);
            this.labelWordWrap.Name = "labelWordWrap";
            this.labelWordWrap.Size = new System.Drawing.Size(76, 17);
            this.labelWordWrap.TabIndex = 29;
            this.labelWordWrap.Text = "Word Wrap";
            // 
            // ThinButtonSearch
            // 
            this.ThinButtonSearch.ActiveBorderThickness = 1;
            this.ThinButtonSearch.ActiveCornerRadius = 20;
            this.ThinButtonSearch.ActiveFillColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSearch.ActiveForecolor = System.Drawing.Color.White;
            this.ThinButtonSearch.ActiveLineColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.ThinButtonSearch.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ThinButtonSearch.BackgroundImage")));
            this.ThinButtonSearch.ButtonText = "Search";
            this.tableLayoutPanel1.SetColumnSpan(this.ThinButtonSearch, 2);
            this.ThinButtonSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThinButtonSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.ThinButtonSearch.ForeColor = System.Drawing.Color.Silver;
            this.ThinButtonSearch.IdleBorderThickness = 1;
            this.ThinButtonSearch.IdleCornerRadius = 20;
            this.ThinButtonSearch.IdleFillColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonSearch.IdleForecolor = System.Drawing.Color.Silver;
            this.ThinButtonSearch.IdleLineColor = System.Drawing.Color.Gray;
            this.ThinButtonSearch.Location = new System.Drawing.Point(637, 54);
            this.ThinButtonSearch.Margin = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.ThinButtonSearch.Name = "ThinButtonSearch";
            this.ThinButtonSearch.Size = new System.Drawing.Size(95, 35);
            this.ThinButtonSearch.TabIndex = 31;
            this.ThinButtonSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThinButtonSearch.Click += new System.EventHandler(this.ThinButtonSearch_Click);
            // 
            // labelShowError
            // 
            this.labelShowError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelShowError.AutoSize = true;
            this.labelShowError.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.labelShowError.ForeColor = System.Drawing.Color.White;
            this.labelShowError.Location = new System.Drawing.Point(833, 63);
            this.labelShowError.Name = "labelShowError";
            this.labelShowError.Size = new System.Drawing.Size(74, 17);
            this.labelShowError.TabIndex = 27;
            this.labelShowError.Text = "Errors Only";
            // 
            // CheckBoxWordWrap
            // 
            this.CheckBoxWordWrap.AllowBindingControlAnimation = true;
            this.CheckBoxWordWrap.AllowBindingControlColorChanges = false;
            this.CheckBoxWordWrap.AllowBindingControlLocation = true;
            this.CheckBoxWordWrap.AllowCheckBoxAnimation = false;
            this.CheckBoxWordWrap.AllowCheckmarkAnimation = true;
            this.CheckBoxWordWrap.AllowOnHoverStates = true;
            this.CheckBoxWordWrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxWordWrap.AutoCheck = true;
            this.CheckBoxWordWrap.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxWordWrap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxWordWrap.BackgroundImage")));
            this.CheckBoxWordWrap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CheckBoxWordWrap.BindingControlPosition = Bunifu.UI.WinForms.BunifuCheckBox.BindingControlPositions.Right;
            this.CheckBoxWordWrap.BorderRadius = 12;
            this.CheckBoxWordWrap.Checked = false;
            this.CheckBoxWordWrap.CheckState = Bunifu.UI.WinForms.BunifuCheckBox.CheckStates.Unchecked;
            this.CheckBoxWordWrap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckBoxWordWrap.CustomCheckmarkImage = null;
            this.CheckBoxWordWrap.Location = new System.Drawing.Point(642, 13);
            this.CheckBoxWordWrap.MinimumSize = new System.Drawing.Size(20, 20);
            this.CheckBoxWordWrap.Name = "CheckBoxWordWrap";
            this.CheckBoxWordWrap.OnCheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnCheck.BorderRadius = 2;
            this.CheckBoxWordWrap.OnCheck.BorderThickness = 2;
            this.CheckBoxWordWrap.OnCheck.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnCheck.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxWordWrap.OnCheck.CheckmarkThickness = 2;
            this.CheckBoxWordWrap.OnDisable.BorderColor = System.Drawing.Color.LightGray;
            this.CheckBoxWordWrap.OnDisable.BorderRadius = 2;
            this.CheckBoxWordWrap.OnDisable.BorderThickness = 2;
            this.CheckBoxWordWrap.OnDisable.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxWordWrap.OnDisable.CheckmarkColor = System.Drawing.Color.LightGray;
            this.CheckBoxWordWrap.OnDisable.CheckmarkThickness = 2;
            this.CheckBoxWordWrap.OnHoverChecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnHoverChecked.BorderRadius = 2;
            this.CheckBoxWordWrap.OnHoverChecked.BorderThickness = 2;
            this.CheckBoxWordWrap.OnHoverChecked.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnHoverChecked.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxWordWrap.OnHoverChecked.CheckmarkThickness = 2;
            this.CheckBoxWordWrap.OnHoverChecked.UseBorderThicknessForCheckmark = true;
            this.CheckBoxWordWrap.OnHoverUnchecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnHoverUnchecked.BorderRadius = 2;
            this.CheckBoxWordWrap.OnHoverUnchecked.BorderThickness = 1;
            this.CheckBoxWordWrap.OnHoverUnchecked.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxWordWrap.OnUncheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxWordWrap.OnUncheck.BorderRadius = 2;
            this.CheckBoxWordWrap.OnUncheck.BorderThickness = 1;
            this.CheckBoxWordWrap.OnUncheck.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxWordWrap.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxWordWrap.Style = Bunifu.UI.WinForms.BunifuCheckBox.CheckBoxStyles.Bunifu;
            this.CheckBoxWordWrap.TabIndex = 28;
            this.CheckBoxWordWrap.ThreeState = false;
            this.CheckBoxWordWrap.ToolTipText = null;
            this.CheckBoxWordWrap.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxWordWrap_CheckedChanged);
            // 
            // ThinButtonSaveAs
            // 
            this.ThinButtonSaveAs.ActiveBorderThickness = 1;
            this.ThinButtonSaveAs.ActiveCornerRadius = 20;
            this.ThinButtonSaveAs.ActiveFillColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSaveAs.ActiveForecolor = System.Drawing.Color.White;
            this.ThinButtonSaveAs.ActiveLineColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.ThinButtonSaveAs.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonSaveAs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ThinButtonSaveAs.BackgroundImage")));
            this.ThinButtonSaveAs.ButtonText = "Save As";
            this.ThinButtonSaveAs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThinButtonSaveAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.ThinButtonSaveAs.ForeColor = System.Drawing.Color.Silver;
            this.ThinButtonSaveAs.IdleBorderThickness = 1;
            this.ThinButtonSaveAs.IdleCornerRadius = 20;
            this.ThinButtonSaveAs.IdleFillColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonSaveAs.IdleForecolor = System.Drawing.Color.Silver;
            this.ThinButtonSaveAs.IdleLineColor = System.Drawing.Color.Gray;
            this.ThinButtonSaveAs.Location = new System.Drawing.Point(497, 54);
            this.ThinButtonSaveAs.Margin = new System.Windows.Forms.Padding(5);
            this.ThinButtonSaveAs.Name = "ThinButtonSaveAs";
            this.ThinButtonSaveAs.Size = new System.Drawing.Size(95, 35);
            this.ThinButtonSaveAs.TabIndex = 32;
            this.ThinButtonSaveAs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThinButtonSaveAs.Click += new System.EventHandler(this.ThinButtonSaveAs_Click);
            // 
            // CheckBoxError
            // 
            this.CheckBoxError.AllowBindingControlAnimation = true;
            this.CheckBoxError.AllowBindingControlColorChanges = false;
            this.CheckBoxError.AllowBindingControlLocation = true;
            this.CheckBoxError.AllowCheckBoxAnimation = false;
            this.CheckBoxError.AllowCheckmarkAnimation = true;
            this.CheckBoxError.AllowOnHoverStates = true;
            this.CheckBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxError.AutoCheck = true;
            this.CheckBoxError.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxError.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CheckBoxError.BackgroundImage")));
            this.CheckBoxError.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CheckBoxError.BindingControlPosition = Bunifu.UI.WinForms.BunifuCheckBox.BindingControlPositions.Right;
            this.CheckBoxError.BorderRadius = 12;
            this.CheckBoxError.Checked = false;
            this.CheckBoxError.CheckState = Bunifu.UI.WinForms.BunifuCheckBox.CheckStates.Unchecked;
            this.CheckBoxError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckBoxError.CustomCheckmarkImage = null;
            this.CheckBoxError.Location = new System.Drawing.Point(805, 61);
            this.CheckBoxError.MinimumSize = new System.Drawing.Size(20, 20);
            this.CheckBoxError.Name = "CheckBoxError";
            this.CheckBoxError.OnCheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnCheck.BorderRadius = 2;
            this.CheckBoxError.OnCheck.BorderThickness = 2;
            this.CheckBoxError.OnCheck.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnCheck.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxError.OnCheck.CheckmarkThickness = 2;
            this.CheckBoxError.OnDisable.BorderColor = System.Drawing.Color.LightGray;
            this.CheckBoxError.OnDisable.BorderRadius = 2;
            this.CheckBoxError.OnDisable.BorderThickness = 2;
            this.CheckBoxError.OnDisable.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxError.OnDisable.CheckmarkColor = System.Drawing.Color.LightGray;
            this.CheckBoxError.OnDisable.CheckmarkThickness = 2;
            this.CheckBoxError.OnHoverChecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnHoverChecked.BorderRadius = 2;
            this.CheckBoxError.OnHoverChecked.BorderThickness = 2;
            this.CheckBoxError.OnHoverChecked.CheckBoxColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnHoverChecked.CheckmarkColor = System.Drawing.Color.White;
            this.CheckBoxError.OnHoverChecked.CheckmarkThickness = 2;
            this.CheckBoxError.OnHoverChecked.UseBorderThicknessForCheckmark = true;
            this.CheckBoxError.OnHoverUnchecked.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnHoverUnchecked.BorderRadius = 2;
            this.CheckBoxError.OnHoverUnchecked.BorderThickness = 1;
            this.CheckBoxError.OnHoverUnchecked.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxError.OnUncheck.BorderColor = System.Drawing.Color.FromArgb(30, 100,  174);
            this.CheckBoxError.OnUncheck.BorderRadius = 2;
            this.CheckBoxError.OnUncheck.BorderThickness = 1;
            this.CheckBoxError.OnUncheck.CheckBoxColor = System.Drawing.Color.Transparent;
            this.CheckBoxError.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxError.Style = Bunifu.UI.WinForms.BunifuCheckBox.CheckBoxStyles.Bunifu;
            this.CheckBoxError.TabIndex = 26;
            this.CheckBoxError.ThreeState = false;
            this.CheckBoxError.ToolTipText = null;
            this.CheckBoxError.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxError_CheckedChanged);
            // 
            // ThinButtonBrowse
            // 
            this.ThinButtonBrowse.ActiveBorderThickness = 1;
            this.ThinButtonBrowse.ActiveCornerRadius = 20;
            this.ThinButtonBrowse.ActiveFillColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonBrowse.ActiveForecolor = System.Drawing.Color.White;
            this.ThinButtonBrowse.ActiveLineColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.ThinButtonBrowse.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ThinButtonBrowse.BackgroundImage")));
            this.ThinButtonBrowse.ButtonText = "Browse";
            this.ThinButtonBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ThinButtonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.ThinButtonBrowse.ForeColor = System.Drawing.Color.Silver;
            this.ThinButtonBrowse.IdleBorderThickness = 1;
            this.ThinButtonBrowse.IdleCornerRadius = 20;
            this.ThinButtonBrowse.IdleFillColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ThinButtonBrowse.IdleForecolor = System.Drawing.Color.Silver;
            this.ThinButtonBrowse.IdleLineColor = System.Drawing.Color.Gray;
            this.ThinButtonBrowse.Location = new System.Drawing.Point(497, 6);
            this.ThinButtonBrowse.Margin = new System.Windows.Forms.Padding(5);
            this.ThinButtonBrowse.Name = "ThinButtonBrowse";
            this.ThinButtonBrowse.Size = new System.Drawing.Size(95, 35);
            this.ThinButtonBrowse.TabIndex = 24;
            this.ThinButtonBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ThinButtonBrowse.Click += new System.EventHandler(this.ThinButtonBrowse_Click);
            // 
            // parserLog
            // 
            this.parserLog.DefaultState = 0;
            this.parserLog.XmlScheme = resources.GetString("parserLog.XmlScheme");
            // 
            // syntaxEditLog
            // 
            this.syntaxEditLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditLog.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditLog.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.syntaxEditLog.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point,  ((byte)(0)));
            this.syntaxEditLog.Gutter.Options = ((QWhale.Editor.GutterOptions)(25));
            this.syntaxEditLog.Lexer = this.parserLog;
            this.syntaxEditLog.LineSeparator.ContentDividerColor = System.Drawing.Color.FromArgb(90, 123, 255);
            this.syntaxEditLog.LineSeparator.LineColor = System.Drawing.Color.FromArgb(90, 123, 255);
            this.syntaxEditLog.LineSeparator.Options = ((QWhale.Editor.SeparatorOptions)(9));
            this.syntaxEditLog.Location = new System.Drawing.Point(7, 100);
            this.syntaxEditLog.Name = "syntaxEditLog";
            this.syntaxEditLog.ReadOnly = true;
            this.syntaxEditLog.Size = new System.Drawing.Size(1075, 629);
            this.syntaxEditLog.TabIndex = 2;
            this.syntaxEditLog.Text = "";
            // 
            // parserFrst
            // 
            this.parserFrst.DefaultState = 0;
            this.parserFrst.XmlScheme = resources.GetString("parserFrst.XmlScheme");
            // 
            // LogWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.ClientSize = new System.Drawing.Size(1091, 737);
            this.Controls.Add(this.syntaxEditLog);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(950, 250);
            this.Name = "LogWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalleVio - Log Browser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogWindow_FormClosing);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private QWhale.Syntax.Parser parserLog;
        private QWhale.Editor.SyntaxEdit syntaxEditLog;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonBrowse;
        private Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox TextBoxLogFile;
        private System.Windows.Forms.Label labelWordWrap;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxWordWrap;
        private System.Windows.Forms.Label labelShowError;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxError;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonSaveAs;
        private Bunifu.Framework.UI.BunifuThinButton2 ThinButtonSearch;
        private System.Windows.Forms.Label labelFormatJson;
        private Bunifu.UI.WinForms.BunifuCheckBox CheckBoxFormatJson;
        private QWhale.Syntax.Parser parserFrst;
        private Bunifu.UI.WinForms.BunifuDropdown ComboBoxFilters;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelFilter;
        private System.Windows.Forms.Label label2;
        
    }
}
