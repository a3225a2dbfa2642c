// A small working replacement for an outside control library (CodeEditor) that no registry
// serves, written from its callers (ScriptForm): a RichTextBox that colours the words of a
// syntax file and "//" comments.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CodeEditor
{
    /// <summary>
    ///     A RichTextBox that colours the words read by SetReader in blue, "//" comments in green
    ///     and all other text in black.
    /// </summary>
    public class FlickerFreeRichEditTextBox : RichTextBox
    {
        private Regex words;
        private static readonly Regex Comments = new Regex("//.*");

        /// <summary>
        ///     A code editor does not wrap its lines (a wrapped line would be saved as two).
        /// </summary>
        public FlickerFreeRichEditTextBox()
        {
            WordWrap = false;
        }

        /// <summary>
        ///     Reads the words to colour from a plain text file: one word a line (blank lines are
        ///     skipped; the match is whole words, case-sensitive).
        /// </summary>
        public void SetReader(string file)
        {
            List<string> escapedWords = new List<string>();
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length > 0)
                    escapedWords.Add(Regex.Escape(line.Trim()));
            }
            words = escapedWords.Count == 0 ? null : new Regex(@"\b(" + string.Join("|", escapedWords.ToArray()) + @")\b");
        }

        /// <summary>
        ///     Colours the whole text again, keeping the caret and the selection where they were.
        /// </summary>
        public void ParseDocument()
        {
            int start = SelectionStart;
            int length = SelectionLength;
            string text = Text;

            SelectAll();
            SelectionColor = Color.Black;
            if (words != null)
            {
                foreach (Match match in words.Matches(text))
                    ColourMatch(match, Color.Blue);
            }
            foreach (Match match in Comments.Matches(text))
                ColourMatch(match, Color.Green);

            Select(start, length);
        }

        private void ColourMatch(Match match, Color color)
        {
            Select(match.Index, match.Length);
            SelectionColor = color;
        }
    }
}
