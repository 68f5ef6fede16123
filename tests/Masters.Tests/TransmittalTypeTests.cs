/*
 * Exercises the transmittal type list and entry forms against TRANSMITTAL_TYPE_MSTR. The first
 * test seeds one distribution list and adds a type through the entry form and the distribution
 * picker. It then edits the type and tries to remove it, first while a transmittal refers to it
 * and again after that reference is gone. The second test presses OK on an empty entry and checks
 * that the code and then the description are warned about in turn and nothing is saved.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Transmittal types: listed, added with a distribution list, edited, removed; empty input warned.</summary>
    public class TransmittalTypeTests
    {
        [Fact]
        public void AddEditRemove()
        {
            Ui.Reset();
            // Transmittals and distribution lists are cleared and one list is seeded, id 901 with
            // code DLT, so the picker has only that list to confirm.
            Ui.Exec("DELETE FROM TRANSMITTAL_TYPE_MSTR; DELETE FROM TRANSMITTAL_MST; DELETE FROM DISTRIBUTION_LIST_MSTR; "
                + "INSERT INTO DISTRIBUTION_LIST_MSTR (DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC) VALUES (901, 'DLT', 'Test list')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransmittalTypeList>();
                var tree = Ui.Field<TreeList>(f, "xtlTransType");

                Ui.When<frmTransmittalTypeEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "TT1";
                    Ui.Field<TextBox>(e, "txtDes").Text = "For review";
                    Ui.Field<CheckBox>(e, "chkSendMailsInBcc").Checked = true;
                    // The picker's code is set inside the entry's code, before the button that
                    // opens the picker; OK there takes list 901.
                    Ui.When<frmSelectDistributionList>(s => Ui.Click(s, "btnOK"));
                    Ui.Click(e, "btnSelectTransmittalType");
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "btnAdd");
                var r = Ui.Query("SELECT TRANS_DESC, DIST_LIST_ID, CATEGORY FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = 'TT1'").Rows[0];
                Assert.Equal("For review", r[0]);
                // The stored type carries the seeded list's id, and CATEGORY is stored as 0.
                Assert.Equal(901, r[1]);
                Assert.Equal(0, r[2]);
                Assert.Equal(1, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmTransmittalTypeEntry>(e =>
                {
                    // The entry shows the distribution list by its code, DLT, not by its id.
                    Assert.Equal("DLT", Ui.Field<TextBox>(e, "txtDistribution").Text);
                    // The flags set when adding are shown again in the same session.
                    Assert.True(Ui.Field<CheckBox>(e, "chkSendMailsInBcc").Checked);
                    Ui.Field<TextBox>(e, "txtDes").Text = "For approval";
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("For approval", Ui.Query("SELECT TRANS_DESC FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = 'TT1'").Rows[0][0]);
                Assert.Equal(1, Ui.Query("SELECT SEND_MAILS_IN_BCC FROM TRANSMITTAL_TYPE_MSTR WHERE TRANS_CODE = 'TT1'").Rows[0][0]);

                // A type in use stays; once unused it goes.
                Ui.Exec("INSERT INTO TRANSMITTAL_MST (TRANS_TYPE_CODE) VALUES ('TT1')");
                tree.FocusedNode = tree.Nodes[0];
                // The remove is refused with an in-use message while TRANSMITTAL_MST refers to
                // TT1, and the row stays.
                Ui.Click(f, "btnDelete");
                Assert.Contains(Ui.Messages, m => m.Contains("in use"));
                Assert.Equal(1, Ui.Query("SELECT * FROM TRANSMITTAL_TYPE_MSTR").Rows.Count);
                Ui.Exec("DELETE FROM TRANSMITTAL_MST");
                // Once the reference is deleted, the same focused row is removed from both the
                // table and the tree.
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM TRANSMITTAL_TYPE_MSTR").Rows.Count);
                Assert.Equal(0, tree.Nodes.Count);
                f.Close();
            });
        }

        [Fact]
        public void EmptyCodeOrDescriptionWarned()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM TRANSMITTAL_TYPE_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransmittalTypeList>();
                Ui.When<frmTransmittalTypeEntry>(e =>
                {
                    // The first OK, with both fields empty, warns only about the code. After the
                    // code is filled, the second OK warns about the description, so exactly these
                    // two messages arrive in this order.
                    Ui.Click(e, "btnOk");
                    Ui.Field<TextBox>(e, "txtCode").Text = "TT2";
                    Ui.Click(e, "btnOk");
                    // The entry is closed directly because neither OK saved it.
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(new[] { "Please enter the transmittal type code.", "Please enter the description." }, Ui.Messages.ToArray());
                Assert.Equal(0, Ui.Query("SELECT * FROM TRANSMITTAL_TYPE_MSTR").Rows.Count);
                f.Close();
            });
        }
    }
}
