// Stand-in for the Bunifu UI library (Bunifu.ToggleSwitch and BunifuAnimatorNS parts): only the members
// ZalleVio uses, on plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu
{
    /// <summary>Draws a switch: a pill-shaped track with the knob at the right when on, at the left when off.</summary>
    internal static class SwitchPainter
    {
        internal static readonly Color OnColor = Color.FromArgb(30, 100, 174);
        internal static readonly Color OffColor = Color.DarkGray;

        internal static void Paint(Graphics g, Rectangle r, bool on, Color track, Color knob)
        {
            r.Width -= 1;
            r.Height -= 1;
            int d = Math.Min(r.Width, r.Height);
            if (d < 4) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var path = new GraphicsPath())
            using (var brush = new SolidBrush(track))
            {
                path.AddArc(r.X, r.Y, d, d, 90, 180);
                path.AddArc(r.Right - d, r.Y, d, d, 270, 180);
                path.CloseFigure();
                g.FillPath(brush, path);
            }
            int inset = Math.Max(2, d / 6);
            int x = on ? r.Right - d + inset : r.X + inset;
            using (var brush = new SolidBrush(knob))
                g.FillEllipse(brush, x, r.Y + inset, d - 2 * inset, d - 2 * inset);
        }
    }
}

namespace Bunifu.ToggleSwitch
{
    /// <summary>Colours and radii of one switch state.</summary>
    public class ToggleState
    {
        public Color BackColor { get; set; }
        public Color BackColorInner { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderColorInner { get; set; }
        public int BorderRadius { get; set; }
        public int BorderRadiusInner { get; set; }
        public int BorderThickness { get; set; }
        public int BorderThicknessInner { get; set; }
    }

    /// <summary>An on/off switch; while disabled it is drawn with ToggleStateDisabled's colours.</summary>
    public class BunifuToggleSwitch : Control
    {
        private bool value;
        private ToggleState disabledState;

        public BunifuToggleSwitch()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.StandardDoubleClick, false);
        }

        /// <summary>Raised after Value changed, by a click or from code.</summary>
        public event EventHandler OnValuechange;

        public bool Value
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Invalidate();
                OnValuechange?.Invoke(this, EventArgs.Empty);
            }
        }

        public ToggleState ToggleStateDisabled
        {
            get => disabledState;
            set { disabledState = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            Value = !Value;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color track = value ? SwitchPainter.OnColor : SwitchPainter.OffColor;
            Color knob = Color.White;
            if (!Enabled)
            {
                track = disabledState?.BackColor ?? Color.LightGray;
                knob = disabledState?.BackColorInner ?? Color.White;
            }
            SwitchPainter.Paint(e.Graphics, ClientRectangle, value, track, knob);
        }
    }
}

namespace BunifuAnimatorNS
{
    /// <summary>Show transition; here the control is shown at once.</summary>
    public class BunifuTransition : Component
    {
        public BunifuTransition() { }
        public BunifuTransition(IContainer container) { container?.Add(this); }

        public void ShowSync(Control control)
        {
            // The library's ShowSync plays the transition animation and returns only once it has
            // finished; this stub sets Visible at once, with no animation and no wait.
            control.Visible = true;
        }
    }
}
