// Stand-in for the Bunifu UI library (Bunifu.UI.WinForms part): only the members ZalleVio uses,
// on plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu.UI.WinForms
{
    /// <summary>A square check box drawn with the colours of its current state object.</summary>
    public class BunifuCheckBox : Control
    {
        public class CheckedChangedEventArgs : EventArgs { }
        public enum BindingControlPositions { Right }
        public enum CheckStates { Checked, Unchecked }
        public enum CheckBoxStyles { Bunifu }

        /// <summary>Colours of one state (checked, unchecked, hover, disabled).</summary>
        public class CheckBoxState
        {
            public Color BorderColor { get; set; }
            public int BorderRadius { get; set; }
            public int BorderThickness { get; set; }
            public Color CheckBoxColor { get; set; }
            public Color CheckmarkColor { get; set; }
            public int CheckmarkThickness { get; set; }
            public bool UseBorderThicknessForCheckmark { get; set; }
        }

        private bool isChecked;

        public BunifuCheckBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        /// <summary>Raised after Checked changed, by a click or from code.</summary>
        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                CheckedChanged?.Invoke(this, new CheckedChangedEventArgs());
            }
        }

        public CheckStates CheckState
        {
            get => isChecked ? CheckStates.Checked : CheckStates.Unchecked;
            set => Checked = value == CheckStates.Checked;
        }

        public bool AutoCheck { get; set; } = true;
        /// <summary>
        /// ThreeState is only stored and CheckStates has no indeterminate value, so this box only
        /// ever has two states, unlike Bunifu's check box, which can show an indeterminate one.
        /// </summary>
        public bool ThreeState { get; set; }
        public bool AllowBindingControlAnimation { get; set; }
        public bool AllowBindingControlColorChanges { get; set; }
        public bool AllowBindingControlLocation { get; set; }
        public bool AllowCheckBoxAnimation { get; set; }
        public bool AllowCheckmarkAnimation { get; set; }
        /// <summary>
        /// AllowOnHoverStates and the OnHoverChecked and OnHoverUnchecked states are never read:
        /// OnPaint picks only OnDisable, OnCheck or OnUncheck, so the box does not change under the
        /// mouse as Bunifu's check box does.
        /// </summary>
        public bool AllowOnHoverStates { get; set; }
        public BindingControlPositions BindingControlPosition { get; set; }
        public int BorderRadius { get; set; }
        /// <summary>
        /// CustomCheckmarkImage, BorderRadius and the animation flags have no effect here: the box
        /// is always a square and the mark three fixed line points, where Bunifu rounds the box,
        /// can draw the image and animates the change.
        /// </summary>
        public Image CustomCheckmarkImage { get; set; }
        public CheckBoxStyles Style { get; set; }
        public string ToolTipText { get; set; }
        public CheckBoxState OnCheck { get; } = new CheckBoxState();
        public CheckBoxState OnDisable { get; } = new CheckBoxState();
        public CheckBoxState OnHoverChecked { get; } = new CheckBoxState();
        public CheckBoxState OnHoverUnchecked { get; } = new CheckBoxState();
        public CheckBoxState OnUncheck { get; } = new CheckBoxState();

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheck) Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CheckBoxState s = !Enabled ? OnDisable : isChecked ? OnCheck : OnUncheck;
            int border = Math.Max(1, s.BorderThickness);
            var box = new Rectangle(border / 2, border / 2, Width - border - 1, Height - border - 1);
            var g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            if (s.CheckBoxColor.A > 0)
                using (var b = new SolidBrush(s.CheckBoxColor)) g.FillRectangle(b, box);
            using (var p = new Pen(s.BorderColor.IsEmpty ? Color.DarkGray : s.BorderColor, border))
                g.DrawRectangle(p, box);
            if (!isChecked) return;
            using (var p = new Pen(s.CheckmarkColor.IsEmpty ? ForeColor : s.CheckmarkColor, Math.Max(2, s.CheckmarkThickness)))
                g.DrawLines(p, new[] {
                    new PointF(Width * 0.25f, Height * 0.5f),
                    new PointF(Width * 0.42f, Height * 0.68f),
                    new PointF(Width * 0.75f, Height * 0.32f) });
        }
    }

    public class BunifuDataGridView : DataGridView
    {
    }

    /// <summary>Drop-down list; the items are drawn here because the designers pick DrawMode.OwnerDrawFixed.</summary>
    public class BunifuDropdown : ComboBox
    {
        public enum Directions { Down }
        public enum BorderThickness { Regular }
        public enum TextAlign { Left }
        public enum Indicator { Right }

        /// <summary>The designers set Color.Transparent, which a ComboBox refuses; only opaque colours are kept.</summary>
        public override Color BackColor
        {
            get => base.BackColor;
            set { if (value.A == 255) base.BackColor = value; }
        }

        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }
        public int BorderRadius { get; set; }
        public Color Color { get; set; }
        public Directions Direction { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledBorderColor { get; set; }
        public Color DisabledColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color DisabledIndicatorColor { get; set; }
        public BorderThickness DropdownBorderThickness { get; set; }
        public TextAlign DropDownTextAlign { get; set; }
        public bool FillDropDown { get; set; }
        public bool FillIndicator { get; set; }
        public Image Icon { get; set; }
        public Indicator IndicatorAlignment { get; set; }
        public Color IndicatorColor { get; set; }
        public Indicator IndicatorLocation { get; set; }
        public int IndicatorThickness { get; set; }
        public bool IsDropdownOpened { get; set; }
        public Color ItemBackColor { get; set; }
        public Color ItemBorderColor { get; set; }
        public Color ItemForeColor { get; set; }
        public Color ItemHighLightColor { get; set; }
        public Color ItemHighLightForeColor { get; set; }
        public int ItemTopMargin { get; set; }
        public TextAlign TextAlignment { get; set; }
        public int TextLeftMargin { get; set; }

        /// <summary>
        /// e.DrawBackground and e.ForeColor give the system colours for normal and selected items;
        /// ItemBackColor, ItemForeColor, ItemHighLightColor and the indicator colours are never
        /// read, whereas Bunifu's drop-down paints its items and arrow with them.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                using (var brush = new SolidBrush(e.ForeColor))
                using (var format = new StringFormat { LineAlignment = StringAlignment.Center })
                    e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, brush, e.Bounds, format);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>Form docking options; here only dragging the form by its title-bar control does anything.</summary>
    public class BunifuFormDock : Component
    {
        public class BorderSide
        {
            public Color BorderColor { get; set; }
            public int BorderThickness { get; set; }
            public bool ShowBorder { get; set; }
        }

        public class FormBorderOptions
        {
            public BorderSide BottomBorder { get; } = new BorderSide();
            public BorderSide LeftBorder { get; } = new BorderSide();
            public BorderSide RightBorder { get; } = new BorderSide();
            public BorderSide TopBorder { get; } = new BorderSide();
        }

        public class FormDockingOptions
        {
            public bool DockAll { get; set; }
            public bool DockBottomLeft { get; set; }
            public bool DockBottomRight { get; set; }
            public bool DockFullScreen { get; set; }
            public bool DockLeft { get; set; }
            public bool DockRight { get; set; }
            public bool DockTopLeft { get; set; }
            public bool DockTopRight { get; set; }
        }

        public class FormTitleBarOptions
        {
            private Control titleBar;
            private Point grab;

            public bool AllowFormDragging { get; set; }
            public BunifuFormDock BunifuFormDock { get; set; }
            /// <summary>
            /// Double-clicking the title bar control never maximizes the form here, whatever this
            /// is set to, unlike Bunifu's form dock.
            /// </summary>
            public bool DoubleClickToExpandWindow { get; set; }
            public bool UseBackColorOnDockingIndicators { get; set; }

            /// <summary>Pressing the left button on this control and moving drags its form.</summary>
            public Control TitleBarControl
            {
                get => titleBar;
                set
                {
                    if (titleBar != null)
                    {
                        titleBar.MouseDown -= TitleBarMouseDown;
                        titleBar.MouseMove -= TitleBarMouseMove;
                    }
                    titleBar = value;
                    if (titleBar != null)
                    {
                        titleBar.MouseDown += TitleBarMouseDown;
                        titleBar.MouseMove += TitleBarMouseMove;
                    }
                }
            }

            private void TitleBarMouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left) grab = e.Location;
            }

            private void TitleBarMouseMove(object sender, MouseEventArgs e)
            {
                Form form = titleBar.FindForm();
                if (!AllowFormDragging || e.Button != MouseButtons.Left || form == null) return;
                form.Location = new Point(form.Left + e.X - grab.X, form.Top + e.Y - grab.Y);
            }
        }

        public BunifuFormDock() { }
        public BunifuFormDock(IContainer container) { container?.Add(this); }

        /// <summary>
        /// This flag has no effect; dragging is governed only by TitleBarOptions.AllowFormDragging,
        /// and the shadow, resizing, borders and docking options are only stored, where Bunifu
        /// applies them to the form.
        /// </summary>
        public bool AllowFormDragging { get; set; }
        public bool AllowFormDropShadow { get; set; }
        public bool AllowFormResizing { get; set; }
        public bool AllowHidingBottomRegion { get; set; }
        public bool AllowOpacityChangesWhileDragging { get; set; }
        public FormBorderOptions BorderOptions { get; } = new FormBorderOptions();
        public ContainerControl ContainerControl { get; set; }
        public Color DockingIndicatorsColor { get; set; }
        public double DockingIndicatorsOpacity { get; set; }
        public FormDockingOptions DockingOptions { get; } = new FormDockingOptions();
        public double FormDraggingOpacity { get; set; }
        public Form ParentForm { get; set; }
        public bool ShowCursorChanges { get; set; }
        public bool ShowDockingIndicators { get; set; }
        public FormTitleBarOptions TitleBarOptions { get; } = new FormTitleBarOptions();
    }

    /// <summary>A TabControl without tab headers: the page fills the control and is chosen with SetPage.</summary>
    public class BunifuPages : TabControl
    {
        public BunifuPages()
        {
            Appearance = TabAppearance.Buttons;
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new Size(0, 1);
        }

        public override Rectangle DisplayRectangle => ClientRectangle;

        public TabPage Page => SelectedTab;
        public string PageName => SelectedTab?.Name;

        public void SetPage(TabPage page)
        {
            SelectedTab = page;
        }
    }

    public class BunifuPictureBox : PictureBox
    {
    }

    /// <summary>An on/off switch that flips when clicked.</summary>
    public class BunifuToggleSwitch : Control
    {
        public class CheckedChangedEventArgs : EventArgs { }

        private bool isChecked;

        public BunifuToggleSwitch()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        /// <summary>Raised after Checked changed, by a click or from code.</summary>
        public event EventHandler<CheckedChangedEventArgs> CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Invalidate();
                CheckedChanged?.Invoke(this, new CheckedChangedEventArgs());
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SwitchPainter.Paint(e.Graphics, ClientRectangle, isChecked,
                !Enabled ? Color.LightGray : isChecked ? SwitchPainter.OnColor : SwitchPainter.OffColor, Color.White);
        }
    }

    /// <summary>Show/hide transition; here the control is shown or hidden at once.</summary>
    public class BunifuTransition : Component
    {
        public BunifuTransition() { }
        public BunifuTransition(IContainer container) { container?.Add(this); }

        /// <summary>
        /// Returns at once with the control visible and no animation, whereas Bunifu's ShowSync
        /// plays the transition and waits for it to end.
        /// </summary>
        public void ShowSync(Control control)
        {
            control.Visible = true;
        }

        public void Hide(Control control)
        {
            control.Visible = false;
        }
    }
}

namespace Bunifu.UI.WinForms.BunifuTextbox
{
    /// <summary>Single-line text box; FillColor is its background, DefaultFont its font.</summary>
    public class BunifuTextBox : TextBox
    {
        public enum _Style { Bunifu }

        public class StateProperties
        {
            public Color BorderColor { get; set; }
            public Color FillColor { get; set; }
            public Color ForeColor { get; set; }
            public Color PlaceholderForeColor { get; set; }
        }

        /// <summary>The designers set Color.Transparent, which a TextBox refuses; only opaque colours are kept.</summary>
        public override Color BackColor
        {
            get => base.BackColor;
            set { if (value.A == 255) base.BackColor = value; }
        }

        public Color FillColor
        {
            get => base.BackColor;
            set { if (value.A == 255) base.BackColor = value; }
        }

        public new Font DefaultFont { get => Font; set => Font = value; }
        public string DefaultText { get => Text; set => Text = value; }
        public string PlaceholderText { get; set; }
        public string TextPlaceholder { get => PlaceholderText; set => PlaceholderText = value; }

        /// <summary>
        /// AnimationSpeed, the border colours, radius and thickness, the icons and the state
        /// objects are only stored and nothing draws them, whereas Bunifu's text box paints its
        /// border, icons and state colours from them.
        /// </summary>
        public int AnimationSpeed { get; set; }
        public Color BorderColorActive { get; set; }
        public Color BorderColorDisabled { get; set; }
        public Color BorderColorHover { get; set; }
        public Color BorderColorIdle { get; set; }
        public int BorderRadius { get; set; }
        public int BorderThickness { get; set; }
        public Image IconLeft { get; set; }
        public Cursor IconLeftCursor { get; set; }
        public int IconPadding { get; set; }
        public Image IconRight { get; set; }
        public Cursor IconRightCursor { get; set; }
        public StateProperties OnActiveState { get; set; } = new StateProperties();
        public StateProperties OnDisabledState { get; set; } = new StateProperties();
        public StateProperties OnHoverState { get; set; } = new StateProperties();
        public StateProperties OnIdleState { get; set; } = new StateProperties();
        public Color PlaceholderForeColor { get; set; }
        public _Style Style { get; set; }
        public int TextMarginBottom { get; set; }
        public int TextMarginLeft { get; set; }
        public int TextMarginTop { get; set; }
    }
}
