using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;

namespace THPS_Script_Tools
{
    /// <summary>
    /// A generic highlighter implementation that provides regex-based lexical syntax highlighting.
    /// Used for PS2 QB scripts.
    /// </summary>
    public class Highlighter
    {
        public void highlight(RichTextBox box)
        {
            // Saves the caret and hides the box, so recolouring with Select does not scroll or
            // flicker, then restores the caret.
            int position = box.SelectionStart;
            box.Hide();

            // Colours are only added and never reset. Text that no longer matches keeps its
            // earlier colour until overwritten.
            foreach (Match m in all_keywords.Matches(box.Text))
            {
                box.Select(m.Index, m.Length);

                // default highlighting for keywords

                if (controls.IsMatch(m.ToString()))
                    box.SelectionColor = Color.Blue;

                else if (data_types.IsMatch(m.ToString()))
                    box.SelectionColor = Color.DarkBlue;

                else if (script_checksum.IsMatch(m.ToString()))
                    box.SelectionBackColor = Color.LightGray;

                else if (comments.IsMatch(m.ToString()))
                    box.SelectionColor = Color.Green;
            }

            box.Show();
            box.Select(position, 0);
        }

        /// <summary>
        /// The pattern has no word boundaries, so "else" also matches inside "elseif", and "script"
        /// inside "endscript". Each match is coloured by the first of the checks below that accepts
        /// it.
        /// </summary>
        protected Regex all_keywords = new Regex(@"\sif |endif|else|script|endscript|loop|endloop|exitloop|\bint\b|float|pair|vector|\#[0-9A-Za-z]+|//.+|break:|rnd|switch|endswitch|case|return", RegexOptions.Compiled);
        /// <summary>
        /// Anchored like script_checksum, so a comment or checksum holding a keyword is not taken
        /// for that keyword.
        /// </summary>
        protected Regex controls = new Regex(@"^(\sif |endif|else|script|endscript|loop|endloop|exitloop|break:|switch|endswitch|case|return)", RegexOptions.Compiled);
        protected Regex data_types = new Regex(@"^(\bint\b|float|pair|vector|rnd)", RegexOptions.Compiled);
        /// <summary>
        /// Anchored at the start of the match text, so it only accepts matches that begin with '#'.
        /// </summary>
        protected Regex script_checksum = new Regex(@"^\#[0-9A-Za-z]+", RegexOptions.Compiled);
        protected Regex comments = new Regex(@"//.+", RegexOptions.Compiled);
    }
}
