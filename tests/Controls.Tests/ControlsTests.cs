/*
 * Drives an angle selector, a syntax-colouring rich text box and a global keyboard hook the way
 * their forms do. The selector test presses the mouse at points round a 41-pixel square and checks
 * the angle and a single change event. The editor test loads a word list from a temp file, parses,
 * and checks the colours and the caret. The hook test posts a key to a box on another form inside
 * a running message loop and waits for the hook to report it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AngleAltitudeControls;
using CodeEditor;
using Gma.UserActivityMonitor;
using Xunit;

namespace Controls.Tests
{
    /// <summary>
    ///     The three controls that Directions and ScriptForm use, driven as those forms drive them.
    ///     One class, so the Windows Forms tests never run at the same time.
    /// </summary>
    public class ControlsTests
    {
        /// <summary>
        /// Exposes the protected OnMouseDown so a test can press the left button at a given point.
        /// </summary>
        private class ClickableSelector : AngleSelector
        {
            public void Press(int x, int y)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }

        /// <summary>
        /// The 41-pixel square has its centre at (20, 20), and angles run anticlockwise from the
        /// right with y growing downward. (40, 20) lies right of the centre, giving 0; (20, 0) lies
        /// above, 90; (0, 20) lies left, 180; (40, 40) lies below and right, 315.
        /// </summary>
        [Theory]
        [InlineData(40, 20, 0)]
        [InlineData(20, 0, 90)]
        [InlineData(0, 20, 180)]
        [InlineData(40, 40, 315)]
        public void MousePickSetsAngleAndRaisesAngleChanged(int x, int y, int expected)
        {
            // The angle starts at 45, which no case expects, so every press must change it and
            // fire the event once.
            var selector = new ClickableSelector { Size = new Size(41, 41), Angle = 45 };
            int raised = 0;
            selector.AngleChanged += () => raised++;

            selector.Press(x, y);

            Assert.Equal(expected, selector.Angle);
            Assert.Equal(1, raised);
        }

        [Fact]
        public void ParseDocumentColoursListedWordsAndCommentsAndKeepsCaret()
        {
            string syntax = Path.GetTempFileName();
            // One word per line, with an empty line between two of them.
            File.WriteAllText(syntax, "InsertObjectAbs\n\nInsertObject\n");
            using (var form = new Form())
            {
                var box = new FlickerFreeRichEditTextBox();
                form.Controls.Add(box);
                // Creates the form's window, so the box exists before its reader, text and
                // selection are set.
                form.CreateControl();
                box.SetReader(syntax);
                box.Text = "InsertObjectAbs(a;0;0;4;White) //wall\r\nother InsertObject(b;0;0;4;Red)";
                // A selection that parsing must put back where it was.
                box.Select(3, 2);

                box.ParseDocument();

                // Checked before ColourAt, which moves the selection.
                Assert.Equal(3, box.SelectionStart);
                Assert.Equal(2, box.SelectionLength);
                Assert.Equal(Color.Blue, ColourAt(box, "InsertObjectAbs"));
                Assert.Equal(Color.Green, ColourAt(box, "//wall"));
                Assert.Equal(Color.Black, ColourAt(box, "other"));
                // The bracket makes IndexOf skip the match inside InsertObjectAbs and land on the
                // second statement's word.
                Assert.Equal(Color.Blue, ColourAt(box, "InsertObject("));
                // The arguments after a listed word keep the default black.
                Assert.Equal(Color.Black, ColourAt(box, "(b"));
            }
            File.Delete(syntax);
        }

        /// <summary>
        ///     The colour of the first character of part.
        /// </summary>
        private static Color ColourAt(RichTextBox box, string part)
        {
            // Selects one character at the first occurrence. The part must be in the text, or
            // IndexOf gives -1.
            box.Select(box.Text.IndexOf(part), 1);
            return box.SelectionColor;
        }

        [Fact]
        public void KeyMessageToAnotherWindowRaisesKeyDown()
        {
            var keys = new List<Keys>();
            using (var provider = new GlobalEventProvider())
            using (var form = new Form())
            using (var other = new Form())
            using (var timeout = new Timer { Interval = 3000 })
            {
                var box = new TextBox();
                other.Controls.Add(box);
                provider.KeyDown += (sender, e) =>
                {
                    keys.Add(e.KeyCode);
                    // Closing the form ends Application.Run, so the test goes on as soon as the
                    // first key is seen.
                    form.Close();
                };
                timeout.Tick += (sender, e) => form.Close();
                form.Shown += (sender, e) =>
                {
                    other.Show();
                    timeout.Start();
                    // Posted only once the form is shown, when the message loop runs and the other
                    // form and its box exist.
                    PostMessage(box.Handle, 0x0100, (IntPtr)Keys.F3, (IntPtr)1);
                };

                Application.Run(form);
            }
            Assert.Equal(Keys.F3, Assert.Single(keys));
        }

        /// <summary>
        ///     Posts a message to the queue of the running message loop, as the windowing system
        ///     does for a key press (Mono's own PostMessage: no window manager under Xvfb makes a
        ///     window active for real key events).
        /// </summary>
        private static void PostMessage(IntPtr handle, int msg, IntPtr wParam, IntPtr lParam)
        {
            // Reaches internal types of the Windows Forms assembly by name. Enum.ToObject turns
            // the int into the Msg value that PostMessage takes.
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msgType = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
                null, new[] { typeof(IntPtr), msgType, typeof(IntPtr), typeof(IntPtr) }, null);
            post.Invoke(null, new object[] { handle, Enum.ToObject(msgType, msg), wParam, lParam });
        }
    }
}
