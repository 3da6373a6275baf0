// Stand-in for the SyntaxBox editor control library's editor, which no package registry here
// serves. A plain text box shows the document and keeps in step with it; the other properties
// are only held.
using System.Drawing;
using System.Windows.Forms;
using Alsing.SourceCode;

namespace Alsing.Windows.Forms
{
    /// <summary>
    /// Each enum here holds just one member. The hosted TextBox and the document copy text to each
    /// other on every change without looping, because the box is written only when the texts differ
    /// and the document ignores a value equal to its own.
    /// </summary>
    public enum ActiveView
    {
        BottomRight
    }

    public enum BorderStyle
    {
        None
    }

    public class SyntaxBoxControl : Control
    {
        private TextBox box = new TextBox();
        private SyntaxDocument document;

        public SyntaxBoxControl()
        {
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = false;
            box.Dock = DockStyle.Fill;
            box.TextChanged += box_TextChanged;
            Controls.Add(box);
        }

        public SyntaxDocument Document
        {
            get { return document; }
            set
            {
                document = value;
                document.Change += document_Change;
                box.Text = document.Text;
            }
        }

        public string FontName
        {
            get { return box.Font.Name; }
            set { box.Font = new Font(value, box.Font.Size); }
        }

        /// <summary>
        /// Puts the caret at the start of the line (0 is the first) and scrolls it into view.
        /// </summary>
        public void GotoLine(int line)
        {
            box.Select(box.GetFirstCharIndexFromLine(line), 0);
            box.ScrollToCaret();
        }

        private void box_TextChanged(object sender, System.EventArgs e)
        {
            document.Text = box.Text;
        }

        private void document_Change(object sender, System.EventArgs e)
        {
            if (box.Text != document.Text)
                box.Text = document.Text;
        }

        public ActiveView ActiveView { get; set; }
        public bool AllowBreakPoints { get; set; }
        public object AutoListPosition { get; set; }
        public string AutoListSelectedText { get; set; }
        public bool AutoListVisible { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public BorderStyle ChildBorderStyle { get; set; }
        public bool CopyAsRTF { get; set; }
        public bool HighLightActiveLine { get; set; }
        public SyntaxBox.IndentStyle Indent { get; set; }
        public int InfoTipCount { get; set; }
        public object InfoTipPosition { get; set; }
        public int InfoTipSelectedIndex { get; set; }
        public bool InfoTipVisible { get; set; }
        public bool LockCursorUpdate { get; set; }
        public bool ShowScopeIndicator { get; set; }
        public bool SmoothScroll { get; set; }
        public int SplitviewH { get; set; }
        public int SplitviewV { get; set; }
        public Color TabGuideColor { get; set; }
        public bool TabsToSpaces { get; set; }
        public Color WhitespaceColor { get; set; }
    }
}

namespace Alsing.Windows.Forms.SyntaxBox
{
    public enum IndentStyle
    {
        None
    }
}
