/*
 * Declares four uppercase string constants inside a nested class of frmUsersList that has no
 * access modifier, so it is private to that form.
 */
#region "NameSpaces"
using System.Windows.Forms;

using Nucleus_GateWay.Utilities;

#endregion "NameSpaces"

namespace Masters
{
    public partial class frmUsersList : Form
    {
        /// <summary>
        /// Being static, this class cannot be instantiated and serves only to group the constants.
        /// </summary>
        static class Origin
        {
            public const string Customer = "CUSTOMER";

            public const string Internal = "INTERNAL";

            public const string OtherUnit = "OTHERUNIT";

            public const string Vendor = "VENDOR";
        }
    }
}
