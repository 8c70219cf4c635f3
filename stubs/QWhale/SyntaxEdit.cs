// Stand-in for the QWhale editor control: only the members ZalleVio uses, on a plain multiline
// TextBox. Highlighting settings (Lexer, Gutter, LineSeparator) are kept but not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using QWhale.Syntax;

namespace QWhale.Editor
{
    [Flags]
    public enum GutterOptions
    {
    }

    [Flags]
    public enum SeparatorOptions
    {
    }

    public class Gutter
    {
        public GutterOptions Options { get; set; }
    }

    public class LineSeparator
    {
        public Color ContentDividerColor { get; set; }
        public Color LineColor { get; set; }
        public SeparatorOptions Options { get; set; }
    }

    public class SyntaxEdit : Control
    {
        private readonly TextBox box = new TextBox
        {
            Multiline = true,
            ScrollBars = ScrollBars.Both,
            WordWrap = false,
            MaxLength = int.MaxValue,
            HideSelection = false,
        };
        private Form findDialog;

        public SyntaxEdit()
        {
            Controls.Add(box);
            BackColor = SystemColors.Window;
            ForeColor = SystemColors.WindowText;
        }

        public SyntaxEdit(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ILexer Lexer { get; set; }
        public Gutter Gutter { get; } = new Gutter();
        public LineSeparator LineSeparator { get; } = new LineSeparator();

        // Lone "\n" line ends become "\r\n", which the Windows text box needs to break lines.
        public override string Text
        {
            get { return box.Text; }
            set
            {
                box.Text = Regex.Replace(value ?? "", "(?<!\r)\n", "\r\n");
                // A set caret keeps the box from selecting everything when it gets the focus.
                box.Select(0, 0);
            }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public bool WordWrap
        {
            get { return box.WordWrap; }
            set { box.WordWrap = value; }
        }

        /// <summary>Caret position: X = column, Y = line (both from 0, lines as split by "\n").</summary>
        public Point Position
        {
            get
            {
                string t = box.Text;
                int i = Math.Max(0, Math.Min(box.SelectionStart, t.Length));
                int lineStart = i == 0 ? 0 : t.LastIndexOf('\n', i - 1) + 1;
                int line = 0;
                for (int k = 0; k < lineStart; k++)
                    if (t[k] == '\n') line++;
                return new Point(i - lineStart, line);
            }
            set { box.Select(IndexOf(value), 0); }
        }

        // Character index of a column/line point, clamped to the text.
        private int IndexOf(Point p)
        {
            string t = box.Text;
            int start = 0;
            for (int line = 0; line < p.Y; line++)
            {
                int n = t.IndexOf('\n', start);
                if (n < 0) break;
                start = n + 1;
            }
            int end = t.IndexOf('\n', start);
            if (end < 0) end = t.Length;
            else if (end > start && t[end - 1] == '\r') end--;
            return start + Math.Max(0, Math.Min(p.X, end - start));
        }

        /// <summary>Moves the caret to the point and scrolls it into view (the flag is not used).</summary>
        public void MakeVisible(Point position, bool select)
        {
            Position = position;
            box.ScrollToCaret();
        }

        public void MoveFileEnd()
        {
            box.Select(box.TextLength, 0);
            box.ScrollToCaret();
        }

        public void MoveLineUp()
        {
            Point p = Position;
            MakeVisible(new Point(p.X, Math.Max(0, p.Y - 1)), true);
        }

        public void MoveLineBegin()
        {
            MakeVisible(new Point(0, Position.Y), true);
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, box.Text);
        }

        /// <summary>Opens (or brings back) a small non-modal find dialog for this editor.</summary>
        public void DisplaySearchDialog()
        {
            if (findDialog == null || findDialog.IsDisposed)
            {
                var input = new TextBox { Location = new Point(8, 10), Width = 200 };
                var next = new Button { Text = "Find next", Location = new Point(216, 8), Width = 80 };
                next.Click += (s, e) => FindNext(input.Text);
                findDialog = new Form
                {
                    Text = "Find",
                    FormBorderStyle = FormBorderStyle.FixedToolWindow,
                    ClientSize = new Size(304, 40),
                    StartPosition = FormStartPosition.CenterParent,
                    ShowInTaskbar = false,
                    AcceptButton = next,
                };
                findDialog.Controls.Add(input);
                findDialog.Controls.Add(next);
                findDialog.Show(FindForm());
            }
            findDialog.Activate();
        }

        /// <summary>Selects the next match after the selection, wrapping to the top; false if none.</summary>
        private bool FindNext(string what)
        {
            if (string.IsNullOrEmpty(what)) return false;
            string t = box.Text;
            int from = Math.Min(box.SelectionStart + box.SelectionLength, t.Length);
            int i = t.IndexOf(what, from, StringComparison.CurrentCultureIgnoreCase);
            if (i < 0) i = t.IndexOf(what, 0, StringComparison.CurrentCultureIgnoreCase);
            if (i < 0)
            {
                MessageBox.Show(findDialog, "\"" + what + "\" was not found.", "Find");
                return false;
            }
            box.Select(i, what.Length);
            box.ScrollToCaret();
            return true;
        }

        // The box is sized here rather than docked: under Mono a docked multiline TextBox falls
        // back to one line high when its handle is created.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            box.Bounds = ClientRectangle;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            box.Font = Font;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            box.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            box.ForeColor = ForeColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) findDialog?.Dispose();
            base.Dispose(disposing);
        }
    }
}
