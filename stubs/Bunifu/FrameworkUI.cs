// Stand-in for the Bunifu UI library (Bunifu.Framework.UI part): only the members ZalleVio uses,
// on plain WinForms controls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    /// <summary>Rounded push button; here a plain Button whose caption is ButtonText (= Text).</summary>
    public class BunifuThinButton2 : Button
    {
        public string ButtonText { get => Text; set => Text = value; }

        /// <summary>
        /// These colours, thicknesses and radii are only stored and nothing paints with them, so
        /// the button looks like a plain Button, whereas Bunifu draws the thin button from them.
        /// </summary>
        public int ActiveBorderThickness { get; set; }
        public int ActiveCornerRadius { get; set; }
        public Color ActiveFillColor { get; set; }
        public Color ActiveForecolor { get; set; }
        public Color ActiveLineColor { get; set; }
        public int IdleBorderThickness { get; set; }
        public int IdleCornerRadius { get; set; }
        public Color IdleFillColor { get; set; }
        public Color IdleForecolor { get; set; }
        public Color IdleLineColor { get; set; }
    }

    /// <summary>Side-bar button with an icon left of the text.</summary>
    public class BunifuFlatButton : Button
    {
        public BunifuFlatButton()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public Image Iconimage { get => Image; set => Image = value; }
        public bool Active { get; set; }
        public bool selected { get; set; }
    }

    public class BunifuImageButton : PictureBox
    {
    }

    /// <summary>A horizontal (or vertical) line through the middle of the control.</summary>
    public class BunifuSeparator : Control
    {
        private Color lineColor = Color.Gray;
        private int lineThickness = 1;
        private int transparency = 255;
        private bool vertical;

        public BunifuSeparator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        public Color LineColor { get => lineColor; set { lineColor = value; Invalidate(); } }
        public int LineThickness { get => lineThickness; set { lineThickness = value; Invalidate(); } }
        public int Transparency { get => transparency; set { transparency = value; Invalidate(); } }
        public bool Vertical { get => vertical; set { vertical = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int alpha = transparency < 0 ? 0 : transparency > 255 ? 255 : transparency;
            using (var pen = new Pen(Color.FromArgb(alpha, lineColor), lineThickness < 1 ? 1 : lineThickness))
            {
                if (vertical)
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    /// <summary>
    /// Adds nothing but itself to the container and never moves anything, whereas Bunifu's drag
    /// control moves a form when its target control is dragged.
    /// </summary>
    public class BunifuDragControl : Component
    {
        public BunifuDragControl() { }
        public BunifuDragControl(IContainer container) { container?.Add(this); }
    }

    public class BunifuProgressBar : ProgressBar
    {
        public Color ProgressColor { get; set; }
    }
}
