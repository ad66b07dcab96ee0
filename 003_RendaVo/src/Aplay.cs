namespace RendaVo
{
    using System.Windows.Forms;

    public partial class Aplay : Form
    {
    }
}
