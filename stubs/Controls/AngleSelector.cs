// A small working replacement for an outside control library (AngleAltitudeControls) that no
// registry serves, written from its callers (Directions): a circle that shows an angle and lets
// the user pick one with the mouse.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AngleAltitudeControls
{
    /// <summary>
    ///     Shows an angle in a circle; a click or a drag with the left button picks a new one.
    ///     Angles are in degrees 0-359, counter-clockwise from the right (0 east, 90 up).
    /// </summary>
    public class AngleSelector : UserControl
    {
        public delegate void AngleChangedDelegate();

        /// <summary>
        ///     Raised when the user picks a different angle with the mouse.
        /// </summary>
        public event AngleChangedDelegate AngleChanged;

        private int angle;

        public AngleSelector()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Size = new Size(40, 40);
        }

        public int Angle
        {
            get { return angle; }
            set
            {
                angle = ((value % 360) + 360) % 360;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle circle = new Rectangle(1, 1, ClientSize.Width - 3, ClientSize.Height - 3);
            PointF centre = new PointF(circle.X + circle.Width / 2f, circle.Y + circle.Height / 2f);
            double radians = angle * Math.PI / 180;
            PointF end = new PointF(centre.X + (float)(Math.Cos(radians) * circle.Width / 2),
                centre.Y - (float)(Math.Sin(radians) * circle.Height / 2));
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.FillEllipse(SystemBrushes.Window, circle);
            e.Graphics.DrawEllipse(SystemPens.ControlDark, circle);
            e.Graphics.DrawLine(SystemPens.ControlText, centre, end);
            e.Graphics.FillEllipse(SystemBrushes.ControlText, centre.X - 2, centre.Y - 2, 4, 4);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Pick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Pick(e);
        }

        /// <summary>
        ///     Sets the angle from the centre to the mouse while the left button is down.
        /// </summary>
        private void Pick(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            double dx = e.X - (ClientSize.Width - 1) / 2.0;
            double dy = (ClientSize.Height - 1) / 2.0 - e.Y;
            if (dx == 0 && dy == 0)
                return;
            int picked = (int)Math.Round(Math.Atan2(dy, dx) * 180 / Math.PI);
            picked = (picked + 360) % 360;
            if (picked == angle)
                return;
            Angle = picked;
            if (AngleChanged != null)
                AngleChanged();
        }
    }
}
