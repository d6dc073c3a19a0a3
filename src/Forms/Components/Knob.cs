/*
 * A round control holding an integer value that can be changed by dragging vertically or by
 * turning the mouse wheel. The mouse handlers only adjust Value, and the Value setter clamps the
 * result, repaints and raises ValueChanged when the stored number really changes. Minimum and
 * Maximum push each other to stay ordered, then re-assign Value so the current value is clamped
 * into the new range. OnPaint maps any value onto a 270° arc through PointAt and draws tick marks
 * for the SmallChange and LargeChange steps, then a pointer at the current value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Zalvozo.MusicPlayer.Forms.Components
{
    /// <summary>
    /// Manopola rotonda: si gira trascinando il mouse in verticale o con la rotellina. Il valore
    /// resta sempre fra Minimum e Maximum, anche quando lo si sposta oltre gli estremi.
    /// </summary>
    class Knob : Control
    {
        // La corsa va da -135° a +135° rispetto alla verticale
        private const float START_ANGLE = 135f;
        /// <summary>
        /// GDI+ angles grow clockwise with y pointing down, so 135° is lower left and the sweep
        /// runs over the top to 405°, which is lower right.
        /// </summary>
        private const float SWEEP_ANGLE = 270f;
        /// <summary>
        /// Pixels of vertical drag needed for one SmallChange step.
        /// </summary>
        private const int DRAG_PIXELS = 2;

        private int minimum = 0;
        private int maximum = 100;
        private int value = 0;
        private int smallChange = 1;
        private int largeChange = 10;
        private bool showSmallScale = true;
        private bool showLargeScale = true;
        /// <summary>
        /// dragY is the reference height of the drag and moves only by whole steps, so leftover
        /// pixels count toward the next step.
        /// </summary>
        private bool dragging;
        private int dragY;

        public event EventHandler ValueChanged;

        public Knob()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        }

        #region Proprietà

        [DefaultValue(0)]
        public int Minimum
        {
            get { return minimum; }
            set
            {
                // Raising Minimum above Maximum carries Maximum along. Re-assigning Value clamps
                // it: with the range 0..100 and value 5, setting Minimum to 20 makes Value 20 and
                // raises ValueChanged.
                minimum = value;
                if (maximum < minimum) maximum = minimum;
                Value = this.value;
                Invalidate();
            }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                if (minimum > maximum) minimum = maximum;
                Value = this.value;
                Invalidate();
            }
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return value; }
            set
            {
                // With the range 0..100, assigning 130 stores 100. Assigning a value equal to the
                // stored one does nothing, so no repaint or event follows.
                int clamped = Math.Max(minimum, Math.Min(maximum, value));
                if (clamped != this.value)
                {
                    this.value = clamped;
                    Invalidate();
                    if (ValueChanged != null)
                        ValueChanged(this, EventArgs.Empty);
                }
            }
        }

        [DefaultValue(1)]
        public int SmallChange
        {
            get { return smallChange; }
            set { smallChange = value; Invalidate(); }
        }

        [DefaultValue(10)]
        public int LargeChange
        {
            get { return largeChange; }
            set { largeChange = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool ShowSmallScale
        {
            get { return showSmallScale; }
            set { showSmallScale = value; Invalidate(); }
        }

        [DefaultValue(true)]
        public bool ShowLargeScale
        {
            get { return showLargeScale; }
            set { showLargeScale = value; Invalidate(); }
        }

        #endregion

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                Focus();
                dragging = true;
                dragY = e.Y;
            }
        }

        /// <summary>
        /// Ogni DRAG_PIXELS pixel verso l'alto aumentano il valore di SmallChange, verso il basso lo
        /// diminuiscono.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                // Moving up makes the difference positive. Integer division truncates toward zero,
                // so 5 pixels up gives 2 steps, and 3 pixels down gives -1 step.
                int steps = (dragY - e.Y) / DRAG_PIXELS;
                if (steps != 0)
                {
                    Value += steps * smallChange;
                    // The reference moves by the pixels consumed, 4 in the 5-pixel example, even
                    // when Value was clamped at an end.
                    dragY -= steps * DRAG_PIXELS;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing any button ends the drag.
            dragging = false;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Each wheel event moves one SmallChange in the direction of Delta, whatever its size.
            Value += Math.Sign(e.Delta) * smallChange;
        }

        #endregion

        #region Disegno

        private PointF PointAt(PointF center, float radius, int at)
        {
            // The range is at least 1, so Minimum equal to Maximum does not divide by zero, and
            // every value then lands at START_ANGLE. With the range 0..100, the value 50 gives 135
            // + 135 = 270°, straight up.
            double range = Math.Max(1, maximum - minimum);
            double angle = (START_ANGLE + SWEEP_ANGLE * (at - minimum) / range) * Math.PI / 180.0;
            return new PointF(center.X + (float)(radius * Math.Cos(angle)), center.Y + (float)(radius * Math.Sin(angle)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);

            // The smaller side keeps the dial circular. Subtracting 1 keeps the outline inside the
            // control.
            float size = Math.Min(Width, Height) - 1;
            PointF center = new PointF(Width / 2f, Height / 2f);
            float radius = size / 2f;
            // Le scale occupano il bordo esterno, la manopola il resto
            float knobRadius = (showSmallScale || showLargeScale) ? radius - 4 : radius - 1;

            using (Pen scalePen = new Pen(ForeColor))
            {
                // Ticks start at Minimum and advance by the step, so the last one falls on Maximum
                // only if the range is a multiple of the step. The positive-step checks keep the
                // loops finite. Small ticks are 2 pixels long and large ones 4.
                if (showSmallScale && smallChange > 0)
                    for (int v = minimum; v <= maximum; v += smallChange)
                        g.DrawLine(scalePen, PointAt(center, radius - 2, v), PointAt(center, radius, v));
                if (showLargeScale && largeChange > 0)
                    for (int v = minimum; v <= maximum; v += largeChange)
                        g.DrawLine(scalePen, PointAt(center, radius - 4, v), PointAt(center, radius, v));
            }

            RectangleF body = new RectangleF(center.X - knobRadius, center.Y - knobRadius, knobRadius * 2, knobRadius * 2);
            // On a very small control knobRadius can be zero or negative, so the body and pointer
            // are skipped.
            if (body.Width > 0)
            {
                using (Brush brush = new LinearGradientBrush(body, Color.FromArgb(90, 90, 90), Color.FromArgb(20, 20, 20), LinearGradientMode.ForwardDiagonal))
                    g.FillEllipse(brush, body);
                using (Pen border = new Pen(Color.FromArgb(10, 10, 10)))
                    g.DrawEllipse(border, body);
                // The pointer runs from 30% to 85% of the knob radius, at the angle of the current
                // value.
                using (Pen pointer = new Pen(Color.LightGray, 2f))
                    g.DrawLine(pointer, PointAt(center, knobRadius * 0.3f, value), PointAt(center, knobRadius * 0.85f, value));
            }
        }

        #endregion
    }
}
