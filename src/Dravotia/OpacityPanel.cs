/*
 * Panel that paints its own background as a translucent fill of BackColor, with an optional
 * single-line border and its own text, over whatever its parent draws beneath it. The panel uses
 * the transparent extended window style and skips background erasing, so the parent's pixels stay
 * visible under the alpha fill. Each property setter stores its value and triggers a repaint.
 * Opacity instead invalidates the parent area so the layer beneath is redrawn first. Errors are
 * logged through frmDravotia.writeErrorlog, and also shown in a message box when
 * frmDravotia.exceptionFlag is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace Dravotia
{
   public class OpacityPanel:Panel
    {
        public OpacityPanel() : base()
        {
            try
            {
                _borderStyle = BorderStyle.None;
                _opacity = 100;
                // The text is copied from Name once, at construction, so later changes to Name do
                // not update it.
                _drawingText = this.Name;
                _rightToLeft = RightToLeft.No;
                _foreColor = Color.FromName("ControlText");
            }
            catch (Exception Ex)
            {
                if (frmDravotia.exceptionFlag)
                {
                    MessageBox.Show(Ex.ToString());
                }
                frmDravotia.writeErrorlog(Ex);
            }

        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param;
                param = base.CreateParams;
                // 32 is 0x20, WS_EX_TRANSPARENT, which has windows beneath paint before this one
                // so the translucent fill blends over them.
                param.ExStyle = (param.ExStyle | 32);
                return param;
            }
        }

        private BorderStyle _borderStyle;
        protected void InvalidateEx()
        {
            try
            {
                // This invalidates the parent's rectangle under the panel, including child
                // controls, so the content showing through is repainted. When there is no parent,
                // nothing happens.
                if (Parent != null)
                    Parent.Invalidate(new Rectangle(Location, Size),
                      true);
            }
            catch (Exception Ex)
            {
                if (frmDravotia.exceptionFlag)
                {

                    MessageBox.Show(Ex.ToString());
                }

                frmDravotia.writeErrorlog(Ex);
            }
        }

        private int _opacity;
        private string _drawingText;
        private RightToLeft _rightToLeft;
        private Color _foreColor;
       

        /// <summary>
        /// Left empty so the default opaque erase never covers the parent's pixels.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

       
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                Graphics g = e.Graphics;
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.SetClip(e.ClipRectangle);
                    // Maps 0–100 onto alpha 0–255: 50 gives 127.5, which Convert.ToInt32 rounds to
                    // the even 128, and 100 gives 255.
                    SolidBrush bg = new SolidBrush(System.Drawing.Color.FromArgb(System.Convert.ToInt32(_opacity * 2.55), this.BackColor));
                    g.FillRectangle(bg   , e.ClipRectangle);

                    // Replicate the Control's border
                    if (_borderStyle == BorderStyle.FixedSingle)
                    {
                        // Using Width - 1 and Height - 1 keeps the right and bottom edges inside
                        // the client area.
                        g.DrawRectangle(System.Drawing.Pens.Black, 0, 0, Width - 1, Height - 1);
                    }

                    TextFormatFlags rtl = TextFormatFlags.Default;
                    // Yes only right-aligns the text through TextFormatFlags.Right, without
                    // setting right-to-left reading order.
                    switch (_rightToLeft)
                    {
                        case RightToLeft.Yes:
                            rtl = TextFormatFlags.Right;
                            break;
                        case RightToLeft.No:
                            rtl = TextFormatFlags.Default;
                            break;
                        case RightToLeft.Inherit:
                            // When the parent also reports Inherit, neither inner case matches and
                            // rtl stays Default.
                            switch (Parent.RightToLeft)
                            {
                                case RightToLeft.Yes:
                                    rtl = TextFormatFlags.Right;
                                    break;
                                case RightToLeft.No:
                                    rtl = TextFormatFlags.Default;
                                    break;
                            }
                            break;
                    }

                    // Draw the text directly, and don't paint the background (avoids flickering)
                    TextRenderer.DrawText(g, _drawingText, Font, e.ClipRectangle, _foreColor, rtl);
               
                }
            }
            catch (Exception Ex)
            {
                if (frmDravotia.exceptionFlag)
                {

                    MessageBox.Show(Ex.ToString());
                }

                frmDravotia.writeErrorlog(Ex);
            }
        }

         

        public int Opacity
        {
            get { return _opacity; }
            set
            {
                // All possible values
                if (value > 100) { value = 100; }
                // Clamps to 0–100, so 150 is stored as 100 and -5 as 0.
                if (value < 0) { value = 0; }

                _opacity = value;
                // Uses InvalidateEx rather than Refresh, as the other setters do, so the parent
                // redraws beneath the panel before it repaints with its new alpha.
                InvalidateEx();
            }
        }
          

        /// <summary>
        /// This property, like RightToLeft and ForeColor, hides the inherited member of the same
        /// name. Code that reaches the control as a Panel or Control reads the base value, not this
        /// field.
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; this.Refresh(); }
        }

        public string DrawingText
        {
            get { return _drawingText; }
            set { _drawingText = value; this.Refresh(); }
        }

        public RightToLeft RightToLeft
        {
            get { return _rightToLeft; }
            set { _rightToLeft = value; this.Refresh(); }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; this.Refresh(); }
        }

    }
}
