/*
 * Builds a form whose constructor attaches a right-click menu with one item that opens a settings
 * form as a modal dialog owned by this form.
 */
namespace RendaVo
{
    using System.Windows.Forms;

    public partial class Aplay : Form
    {
        public Aplay()
        {
            // 右键菜单打开设置窗口
            ToolStripMenuItem setUpItem = new ToolStripMenuItem("设置");
            setUpItem.Click += delegate
            {
                // The using block disposes the settings form once ShowDialog returns, because
                // closing a modal dialog hides it rather than disposing it.
                using (SetUpForm setUpForm = new SetUpForm())
                {
                    setUpForm.ShowDialog(this);
                }
            };
            this.ContextMenuStrip = new ContextMenuStrip();
            this.ContextMenuStrip.Items.Add(setUpItem);
        }
    }
}
