using System.Windows.Forms;

namespace Search
{
    /// <summary>
    /// Search configuration window. The navigator only declares a field of this type and never
    /// opens it, so the class has no members of its own.
    /// </summary>
    public class frmSearchConfiguration : Form
    {
    }
}
