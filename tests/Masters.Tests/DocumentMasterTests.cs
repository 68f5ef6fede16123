using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Document masters: approval requirement codes, internal status codes, sheet sizes,
    /// submittal document types and attachment purposes.</summary>
    public class DocumentMasterTests
    {
        static int Count(string sSql) => System.Convert.ToInt32(Ui.Query(sSql).Rows[0][0]);

        static void FillArc(frmApprovalReqCodeEntry e, string sCode, string sDesc)
        {
            if (sCode != null)
                Ui.Field<TextBox>(e, "txtCode").Text = sCode;
            Ui.Field<TextBox>(e, "txtDesc").Text = sDesc;
            Ui.Click(e, "btnOK");
        }

        [Fact]
        public void ApprovalRequirementCodes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM DOC_APR_REQ_CODES_MSTR; DELETE FROM DP_LEVEL_DOC; DELETE FROM WBS_DETAILS");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmApprovalReqCodesMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlARCM");
                Ui.When<frmApprovalReqCodeEntry>(e =>
                {
                    FillArc(e, "", "Review");
                    FillArc(e, "R1", "");
                    FillArc(e, "R1", "Review needed");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(2, Ui.Messages.Count);
                Assert.Equal("Review needed", Ui.Query("SELECT APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R1'").Rows[0][0]);
                Ui.When<frmApprovalReqCodeEntry>(e => { FillArc(e, "R1", "Twice"); Ui.Click(e, "btnCancel"); });
                Ui.Click(f, "btnAdd");
                Assert.Equal(3, Ui.Messages.Count);
                Ui.When<frmApprovalReqCodeEntry>(e => FillArc(e, "R2", "Info only"));
                Ui.Click(f, "btnAdd");
                Assert.Equal(2, tree.Nodes.Count);

                tree.FocusedNode = tree.Nodes[0];
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmApprovalReqCodeEntry>(e => FillArc(e, null, "For review"));
                Ui.Click(f, "btnEdit");
                Assert.Equal("For review", Ui.Query("SELECT APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R1'").Rows[0][0]);

                Ui.Field<ToolStripComboBox>(f, "tsSearchcryteria").SelectedIndex = 1;
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "Info";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                Ui.Exec("INSERT INTO DP_LEVEL_DOC (APR_REQ_CODE) VALUES ('R2')");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R2'"));
                Assert.Contains("in use", Ui.Messages[1]);
                Ui.Exec("DELETE FROM DP_LEVEL_DOC");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.True(0 == Count("SELECT COUNT(*) FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R2'"), string.Join("|", Ui.Messages));
                f.Close();
            });
        }
    }
}
