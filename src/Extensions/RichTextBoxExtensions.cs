using System.Drawing;
using System.Windows.Forms;

namespace MayNotMark.sys.build.views
{
    public static class RichTextBoxExtensions
    {
        /// <summary>
        /// Appends text in the given color; the box's color is restored after it.
        /// </summary>
        public static void AppendText(this RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }
    }
}
