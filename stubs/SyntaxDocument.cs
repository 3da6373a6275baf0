// Stand-in for the SyntaxBox editor control library's document, which no package registry here
// serves. It holds the text and its lines; it draws no highlighting, keeps no undo and reads no
// syntax file.
using System;
using System.ComponentModel;

namespace Alsing.SourceCode
{
    public class SyntaxDocument : Component
    {
        private string text = String.Empty;

        public SyntaxDocument(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler Change;

        public string Text
        {
            get { return text; }
            set
            {
                if (value == text)
                    return;

                text = value;

                if (Change != null)
                    Change(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The lines without their breaks; a break ends a line, so a text that ends in one has no
        /// empty last line.
        /// </summary>
        public string[] Lines
        {
            get
            {
                string[] lines = text.Replace("\r\n", "\n").Split('\n');

                if (text.EndsWith("\n"))
                    Array.Resize(ref lines, lines.Length - 1);

                return lines;
            }
            set { Text = String.Join(Environment.NewLine, value); }
        }

        public void clear()
        {
            Text = String.Empty;
        }

        public int MaxUndoBufferSize { get; set; }
        public bool Modified { get; set; }
        public string SyntaxFile { get; set; }
        public int UndoStep { get; set; }
    }
}
