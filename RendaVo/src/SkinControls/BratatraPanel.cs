/*
 * Panel that stretches BackImage over its client area beneath its child controls and can draw a
 * one-pixel outline over the painted area; both setters repaint at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinControls
{
    /// <summary>
    /// 可拉伸背景图、可画边框的面板
    /// </summary>
    public class BratatraPanel : Panel
    {
        private Image backImage;
        private bool borderVisible;

        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; this.Invalidate(); }
        }

        public bool BorderVisible
        {
            get { return borderVisible; }
            set { borderVisible = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (backImage != null)
            {
                // Drawn after the base background, so transparent parts of the image let the
                // BackColor show through.
                e.Graphics.DrawImage(backImage, this.ClientRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderVisible)
            {
                // Width and height minus one keep the right and bottom lines inside the client
                // area instead of one pixel past it.
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }
    }
}
