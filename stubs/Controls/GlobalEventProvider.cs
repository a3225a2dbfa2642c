// A small working replacement for an outside control library (Gma.UserActivityMonitor) that no
// registry serves, written from its callers (Directions): a component that raises KeyDown for
// keys pressed in any window of this program, through a message filter of the program.
using System.ComponentModel;
using System.Windows.Forms;

namespace Gma.UserActivityMonitor
{
    /// <summary>
    ///     Raises KeyDown for every WM_KEYDOWN or WM_SYSKEYDOWN message that the program's message
    ///     loop dispatches, whichever of its windows has the focus.
    /// </summary>
    public class GlobalEventProvider : Component, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        private KeyEventHandler keyDown;

        /// <summary>
        ///     The filter is added with the first handler and removed with the last one.
        /// </summary>
        public event KeyEventHandler KeyDown
        {
            add
            {
                if (keyDown == null)
                    Application.AddMessageFilter(this);
                keyDown += value;
            }
            remove
            {
                keyDown -= value;
                if (keyDown == null)
                    Application.RemoveMessageFilter(this);
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if ((m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) || keyDown == null)
                return false;
            KeyEventArgs e = new KeyEventArgs((Keys)(int)(long)m.WParam | Control.ModifierKeys);
            keyDown(this, e);
            // A handler that sets Handled keeps the key from its window.
            return e.Handled;
        }

        protected override void Dispose(bool disposing)
        {
            if (keyDown != null)
                Application.RemoveMessageFilter(this);
            keyDown = null;
            base.Dispose(disposing);
        }
    }
}
