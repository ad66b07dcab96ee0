/*
 * Text box whose HotKey setter also sets the displayed text, while every typed character is marked
 * handled so the text can only change through HotKey or Text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinControls
{
    /// <summary>
    /// 快捷键输入框：显示 HotKey，自己不输入字符（由窗体的 KeyDown 处理设置 HotKey）
    /// </summary>
    public class bratatraShortcutkeys : TextBox
    {
        private string hotKey;

        public string HotKey
        {
            get { return hotKey; }
            set { hotKey = value; this.Text = value; }
        }

        public Color UnderlineColor { get; set; }

        public string Watermark { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            e.Handled = true;
        }
    }
}
