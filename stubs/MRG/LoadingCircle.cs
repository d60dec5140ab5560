// Stand-in for MRG.Controls.UI's LoadingCircle (not served): a painted spinner; spokes from
// InnerCircleRadius to OuterCircleRadius, the lit spoke moving every RotationSpeed ms while Active.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MRG.Controls.UI
{
    public class LoadingCircle : Control
    {
        private readonly Timer timer = new Timer();
        private int position;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Color = Color.DarkGray;
            InnerCircleRadius = 8;
            OuterCircleRadius = 10;
            NumberSpoke = 10;
            SpokeThickness = 4;
            RotationSpeed = 80;
            timer.Tick += delegate { position = (position + 1) % NumberSpoke; Invalidate(); };
        }

        public Color Color { get; set; }
        public int InnerCircleRadius { get; set; }
        public int OuterCircleRadius { get; set; }
        public int NumberSpoke { get; set; }
        public int SpokeThickness { get; set; }
        public int RotationSpeed { get { return timer.Interval; } set { timer.Interval = Math.Max(1, value); } }
        public bool Active { get { return timer.Enabled; } set { timer.Enabled = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (NumberSpoke <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF c = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                double a = 2 * Math.PI * i / NumberSpoke;
                int alpha = Active ? 255 - 200 * ((position - i + NumberSpoke) % NumberSpoke) / NumberSpoke : 55;
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, c.X + (float)(Math.Cos(a) * InnerCircleRadius), c.Y + (float)(Math.Sin(a) * InnerCircleRadius),
                        c.X + (float)(Math.Cos(a) * OuterCircleRadius), c.Y + (float)(Math.Sin(a) * OuterCircleRadius));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
