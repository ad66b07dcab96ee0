/*
 * Draws one frame of a side-by-side image strip as the whole button face, choosing the frame from
 * a mouse state that the enter, leave, down and up handlers set. The Image, ImageCount and
 * MouseState setters call Invalidate, so OnPaint runs again with the new frame.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinControls
{
    /// <summary>
    /// 图片按钮：Image 里并排 ImageCount 个图形（正常、鼠标经过、按下），按 MouseState 画其中一个
    /// </summary>
    public class BratatraButton : Control
    {
        private Image image;
        private int imageCount = 1;
        private int mouseState;
        private string tipText;
        private ToolTip toolTip = new ToolTip();

        public BratatraButton()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering avoids flicker when the frame changes, and ResizeRedraw repaints
            // the whole face on resize because the frame is stretched over the client area.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// 按钮对应的设置页
        /// </summary>
        public Panel BindPanel { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; this.Invalidate(); }
        }

        public int ImageCount
        {
            get { return imageCount; }
            set { imageCount = value; this.Invalidate(); }
        }

        public Bitmap[] Images { get; set; }

        public Image MouseImage { get; set; }

        public Image UpImage { get; set; }

        public int State { get; set; }

        /// <summary>
        /// 0 正常，1 鼠标经过，2 按下
        /// </summary>
        public int MouseState
        {
            get { return mouseState; }
            set { mouseState = value; this.Invalidate(); }
        }

        public string TipText
        {
            get { return tipText; }
            // The text is registered with this control's own ToolTip, so it shows on hover without
            // any other wiring.
            set { tipText = value; toolTip.SetToolTip(this, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
            {
                // Integer division gives one frame's width; e.g. a 90-pixel strip with ImageCount
                // 3 gives 30-pixel frames, and MouseState 2 takes source pixels 60 to 89.
                int width = image.Width / imageCount;
                // Clamping to the last frame means a one-frame image shows frame 0 in every state,
                // and a two-frame image shows its second frame for both hover and pressed.
                int figure = System.Math.Min(mouseState, imageCount - 1);
                e.Graphics.DrawImage(image, this.ClientRectangle, new Rectangle(figure * width, 0, width, image.Height), GraphicsUnit.Pixel);
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            this.MouseState = 1;
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            this.MouseState = 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.MouseState = 2;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // On release the state goes back to hover only if the pointer is still over the
            // button, otherwise to normal.
            this.MouseState = this.ClientRectangle.Contains(e.Location) ? 1 : 0;
        }
    }
}
