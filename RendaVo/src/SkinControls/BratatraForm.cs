/*
 * Paints a borderless window from a nine-slice border image, a title in the top margin and a close
 * glyph in the top-right corner, and moves or closes itself with the mouse. BacklightLTRB is the
 * shared margin record: it places the content panel, splits the image for painting and defines the
 * top band used for both the title and the drag zone. CloseBox is recomputed from CloseImage on
 * every read, so painting, drag exclusion and the close click use the same rectangle. A drag
 * begins on mouse down, moves the form on each mouse move and ends on mouse up.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SkinControls
{
    /// <summary>
    /// 无边框的皮肤窗体：BacklightImg 按 BacklightLTRB 的边距画成边框，标题写在顶部，
    /// 右上角是关闭按钮，拖动顶部移动窗体。
    /// </summary>
    public class BratatraForm : Form
    {
        /// <summary>
        /// 边框内的区域
        /// </summary>
        protected Panel contentPanel = new Panel();
        private Bitmap backlightImg;
        private Rectangle backlightLTRB;
        private Bitmap closeImage;
        private int closeFigureGroup = 1;
        /// <summary>
        /// Cursor position, in client coordinates, where a title-band drag began; null while no
        /// drag is in progress.
        /// </summary>
        private Point? dragFrom;

        public BratatraForm()
        {
            // With no system frame, the title, border and close button all come from OnPaint.
            this.FormBorderStyle = FormBorderStyle.None;
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.Controls.Add(this.contentPanel);
        }

        /// <summary>
        /// 边框图片
        /// </summary>
        public Bitmap BacklightImg
        {
            get { return backlightImg; }
            set { backlightImg = value; this.Invalidate(); }
        }

        /// <summary>
        /// 边框的左、上、右、下边距，放在 X、Y、Width、Height 里
        /// </summary>
        public Rectangle BacklightLTRB
        {
            get { return backlightLTRB; }
            set
            {
                backlightLTRB = value;
                // Only the panel's top-left corner follows the left and top margins; its size is
                // not set here.
                this.contentPanel.Location = new Point(value.X, value.Y);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 关闭按钮的图片，CloseFigureGroup 个图形并排，画第一个
        /// </summary>
        public Bitmap CloseImage
        {
            get { return closeImage; }
            set { closeImage = value; this.Invalidate(); }
        }

        public int CloseFigureGroup
        {
            get { return closeFigureGroup; }
            set { closeFigureGroup = value; this.Invalidate(); }
        }

        public bool ContentPanelBox
        {
            get { return this.contentPanel.BorderStyle == BorderStyle.FixedSingle; }
            set { this.contentPanel.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        /// <summary>
        /// 用户能否改变窗体大小；无边框窗体为 false 时保持大小
        /// </summary>
        public bool IsResize { get; set; }

        public bool Maximized
        {
            get { return this.WindowState == FormWindowState.Maximized; }
            set { this.WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal; }
        }

        private Rectangle CloseBox
        {
            get
            {
                if (closeImage == null) return Rectangle.Empty;
                // One figure's width; e.g. a 120-pixel image with CloseFigureGroup 3 gives a
                // 40-pixel box flush with the right edge at the top.
                int width = closeImage.Width / closeFigureGroup;
                return new Rectangle(this.ClientSize.Width - width, 0, width, closeImage.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backlightImg != null)
            {
                // 四角原样，四边和中间拉伸
                int[] sourceX = { 0, backlightLTRB.X, backlightImg.Width - backlightLTRB.Width, backlightImg.Width };
                // Each array holds the four edges of three bands; e.g. a 100-pixel-wide image with
                // left and right margins of 10 on a 300-pixel client gives source columns 0, 10,
                // 90, 100 and target columns 0, 10, 290, 300, so the 80-pixel middle stretches to
                // 280 while the corners keep their size.
                int[] sourceY = { 0, backlightLTRB.Y, backlightImg.Height - backlightLTRB.Height, backlightImg.Height };
                int[] x = { 0, backlightLTRB.X, this.ClientSize.Width - backlightLTRB.Width, this.ClientSize.Width };
                int[] y = { 0, backlightLTRB.Y, this.ClientSize.Height - backlightLTRB.Height, this.ClientSize.Height };
                using (ImageAttributes attributes = new ImageAttributes())
                {
                    // 拉伸时边缘不混入透明
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    // Nine DrawImage calls, one per cell of the 3x3 grid, each mapping source cell
                    // (i, j) onto target cell (i, j).
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            e.Graphics.DrawImage(backlightImg, Rectangle.FromLTRB(x[i], y[j], x[i + 1], y[j + 1]),
                                sourceX[i], sourceY[j], sourceX[i + 1] - sourceX[i], sourceY[j + 1] - sourceY[j], GraphicsUnit.Pixel, attributes);
                        }
                    }
                }
            }
            // The title fills the top margin band from the left margin to the right edge,
            // vertically centred in white; with a top margin of 0 the band has no height.
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                new Rectangle(backlightLTRB.X, 0, this.ClientSize.Width - backlightLTRB.X, backlightLTRB.Y),
                Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (closeImage != null)
            {
                Rectangle box = CloseBox;
                e.Graphics.DrawImage(closeImage, box, new Rectangle(0, 0, box.Width, box.Height), GraphicsUnit.Pixel);
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // The title is painted by OnPaint rather than a system caption, so a text change needs
            // a repaint.
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only with the left button inside the top margin band and outside the
            // close box, so pressing on the close glyph does not start a drag.
            if (e.Button == MouseButtons.Left && e.Y < backlightLTRB.Y && !CloseBox.Contains(e.Location))
            {
                dragFrom = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragFrom.HasValue)
            {
                // dragFrom stays fixed in client coordinates while the form moves under the
                // cursor, so each move shifts the form by the cursor's offset from it; e.g.
                // grabbed at (50, 10) and moved to (55, 12), the form moves 5 right and 2 down.
                this.Location = new Point(this.Location.X + e.X - dragFrom.Value.X, this.Location.Y + e.Y - dragFrom.Value.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clearing the start point ends the drag; without it later mouse moves would keep
            // dragging the form.
            dragFrom = null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click inside the close box closes the form; with no CloseImage the box is empty,
            // contains no point, and nothing closes.
            if (CloseBox.Contains(e.Location))
            {
                this.Close();
            }
        }
    }
}
