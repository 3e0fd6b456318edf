// Stand-in for MaterialSkin (not served by the package registry here): a plain form.
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    public class MaterialForm : Form
    {
    }
}
