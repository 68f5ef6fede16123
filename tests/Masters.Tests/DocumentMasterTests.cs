/*
 * Runs the add, edit, search and delete paths of five list-and-entry form pairs for document
 * masters, each against tables emptied at the start. Each test registers a handler for the entry
 * form with Ui.When before clicking the list button that opens it. It then checks the table with
 * SQL and the list's tree, and counts the warnings gathered in Ui.Messages. Deletion is first
 * tried while a row in another table refers to the record, which must keep it. It is tried again
 * after that row is removed. One test opens the status list under a login that has only a view
 * right and expects editing to be refused.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Document masters: approval requirement codes, internal status codes, sheet sizes,
    /// submittal document types and attachment purposes.</summary>
    public class DocumentMasterTests
    {
        /// <summary>Fails (and so closes the form) when an entry form stayed open after its last button.</summary>
        static void Closed(Form e) => Assert.False(e.Visible, "still open: " + string.Join("|", Ui.Messages));

        /// <summary>Fails when an entry dialog ended without a result, which leaves its caller disabled under Mono.</summary>
        static void Enabled(Form f) => Assert.True(f.Enabled, "the list stays disabled after the entry dialog");

        /// <summary>
        /// Reads the first cell of the result as an int, so the query must return a single value
        /// such as COUNT(*).
        /// </summary>
        static int Count(string sSql) => System.Convert.ToInt32(Ui.Query(sSql).Rows[0][0]);

        /// <summary>
        /// Fills the approval requirement entry and presses OK. A null code keeps the code box as
        /// it is, which the edit step uses because only the description changes.
        /// </summary>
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
            // DP_LEVEL_DOC and WBS_DETAILS are emptied as well, so the only reference the delete
            // step meets is the one it inserts itself.
            Ui.Exec("DELETE FROM DOC_APR_REQ_CODES_MSTR; DELETE FROM DP_LEVEL_DOC; DELETE FROM WBS_DETAILS");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmApprovalReqCodesMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlARCM");
                Ui.When<frmApprovalReqCodeEntry>(e =>
                {
                    // An empty code, then an empty description, each give one warning and keep the
                    // form open. The third attempt saves, so two messages are expected in all.
                    FillArc(e, "", "Review");
                    FillArc(e, "R1", "");
                    FillArc(e, "R1", "Review needed");
                });
                Ui.Click(f, "btnAdd");
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Assert.Equal("Review needed", Ui.Query("SELECT APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R1'").Rows[0][0]);
                // Entering R1 a second time adds one more message, making three; Cancel then
                // closes the form without a second R1.
                Ui.When<frmApprovalReqCodeEntry>(e => { FillArc(e, "R1", "Twice"); Ui.Click(e, "btnCancel"); });
                Ui.Click(f, "btnAdd");
                Assert.True(Ui.Messages.Count == 3, string.Join("|", Ui.Messages));
                Ui.When<frmApprovalReqCodeEntry>(e => FillArc(e, "R2", "Info only"));
                Ui.Click(f, "btnAdd");
                Assert.Equal(2, tree.Nodes.Count);
                Enabled(f);

                // Edit works on the focused node, here R1, the first of the two rows.
                tree.FocusedNode = tree.Nodes[0];
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmApprovalReqCodeEntry>(e => FillArc(e, null, "For review"));
                Ui.Click(f, "btnEdit");
                Assert.Equal("For review", Ui.Query("SELECT APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R1'").Rows[0][0]);
                Enabled(f);

                // The criterion at index 1 makes "Info" match R2's description "Info only" and not
                // R1's, so the tree is left with one node.
                Ui.Field<ToolStripComboBox>(f, "tsSearchcryteria").SelectedIndex = 1;
                Ui.Field<ToolStripComboBox>(f, "tsSearch").Text = "Info";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                // A DP_LEVEL_DOC row naming R2 puts the code in use. The first delete must leave
                // it and report "in use" as its second message. The messages are cleared first so
                // that index 1 refers to this delete.
                Ui.Exec("INSERT INTO DP_LEVEL_DOC (APR_REQ_CODE) VALUES ('R2')");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R2'"));
                Assert.Contains("in use", Ui.Messages[1]);
                Ui.Exec("DELETE FROM DP_LEVEL_DOC");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                // With the reference gone, the same delete removes R2.
                Assert.True(0 == Count("SELECT COUNT(*) FROM DOC_APR_REQ_CODES_MSTR WHERE APR_REQ_CODE = 'R2'"), string.Join("|", Ui.Messages));
                f.Close();
            });
        }

        [Fact]
        public void InternalStatusCodes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM INT_STAT_MSTR; DELETE FROM TRANS_DOC_DET; DELETE FROM DOC_INFO");
            // A file is written in the temp folder so that the entry form has an existing stamp
            // path to store. Saving it gives the row a STAMP_FILE_ID above zero.
            string sStamp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "masters-test-stamp.png");
            System.IO.File.WriteAllBytes(sStamp, new byte[] { 1, 2, 3 });
            Ui.Run(() =>
            {
                var f = Ui.Open<frmInternalStatusCodeList>();
                var tree = Ui.Field<TreeList>(f, "xtlISC");
                Ui.When<frmInternalStatusCodeEntry>(e =>
                {
                    // OK with a description but no code, then with a code but no description, each
                    // warn once. The third OK has both plus the stamp path, so it saves and must
                    // close the form.
                    Ui.Field<TextBox>(e, "txtDesc").Text = "In review";
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtCode").Text = "I1";
                    Ui.Field<TextBox>(e, "txtDesc").Text = "";
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtDesc").Text = "In review";
                    Ui.Field<TextBox>(e, "txtSP").Text = sStamp;
                    Ui.Click(e, "btnOK");
                    Closed(e);
                });
                Ui.Click(f, "btnAdd");
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                var r = Ui.Query("SELECT INTR_STAT_DESC, STAMP_FILE_ID, ORIGINAL_F_NAME FROM INT_STAT_MSTR WHERE INTR_STAT_CODE = 'I1'").Rows[0];
                Assert.Equal("In review", r[0]);
                Assert.True(System.Convert.ToInt32(r[1]) > 0);
                Assert.Equal(1, tree.Nodes.Count);
                Enabled(f);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmInternalStatusCodeEntry>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "Under review"; Ui.Click(e, "btnOK"); Closed(e); });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Under review", Ui.Query("SELECT INTR_STAT_DESC FROM INT_STAT_MSTR WHERE INTR_STAT_CODE = 'I1'").Rows[0][0]);
                Enabled(f);

                // A TRANS_DOC_DET row using I1 as its internal approval status keeps the code from
                // being deleted. This attempt is expected to give two messages and leave the row.
                Ui.Exec("INSERT INTO TRANS_DOC_DET (INT_APPR_STATUS_CODE) VALUES ('I1')");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM INT_STAT_MSTR"));
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Ui.Exec("DELETE FROM TRANS_DOC_DET");
                // After the reference row is removed, the same delete on the same node succeeds.
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM INT_STAT_MSTR"));
                f.Close();
            });
        }

        [Fact]
        public void InternalStatusCodeEditRefusedWithViewRightOnly()
        {
            Ui.Reset();
            // The status row is seeded directly so the list opens with one node to focus.
            Ui.Exec("DELETE FROM INT_STAT_MSTR; INSERT INTO INT_STAT_MSTR (INTR_STAT_CODE, INTR_STAT_DESC, INTR_STAT_ID) VALUES ('I9', 'Viewed', 9)");
            // Group 908 holds the login viewer and gets a single access row. The test expects that
            // row to let the list open but not allow editing.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'viewer'; DELETE FROM USER_GROUP_ACCESS WHERE GROUP_CODE = 908; " +
                "INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME, USER_ID, IS_PRIMARY) VALUES (908, 'viewer', 908, 1); " +
                "INSERT INTO USER_GROUP_ACCESS (OBJECT_TYPE, OBJECT_ID, SECURITY_ID, GROUP_CODE, LOGIN_NAME, VALUE) VALUES ('113', 39, 3, 908, NULL, 1)");
            Ui.Run(() =>
            {
                // The form is built through Program.OpenForm with a Tools object for the login
                // viewer, so it runs under that user's rights.
                var oTools = new Shared.Tools(System.Configuration.ConfigurationManager.ConnectionStrings["Masters"].ConnectionString, "viewer");
                var f = (frmInternalStatusCodeList)Program.OpenForm("Masters.frmInternalStatusCodeList", oTools);
                f.Show();
                // DoEvents lets the shown form finish loading before its tree is read.
                Application.DoEvents();
                var tree = Ui.Field<TreeList>(f, "xtlISC");
                tree.FocusedNode = tree.Nodes[0];
                bool bOpened = false;
                // bOpened becomes true only if an entry form opens; the handler then closes it so
                // the test does not hang.
                Ui.When<frmInternalStatusCodeEntry>(e => { bOpened = true; e.Close(); });
                Ui.Click(f, "btnEdit");
                Assert.False(bOpened);
                Assert.Contains(Ui.Messages, m => m.Contains("modify right"));
                f.Close();
            });
            // The viewer group rows and the status row are removed after the run, so later tests
            // do not inherit them.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'viewer'; DELETE FROM USER_GROUP_ACCESS WHERE GROUP_CODE = 908; DELETE FROM INT_STAT_MSTR");
        }

        [Fact]
        public void SheetSizes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM DOC_SIZE_MSTR");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSheetSizeList>();
                var tree = Ui.Field<TreeList>(f, "xtlShtSize");
                Ui.When<frmSheetSizeEntry>(e =>
                {
                    // OK with an empty description gives the single expected warning. After "A3"
                    // is typed the form saves and must close.
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtDesc").Text = "A3";
                    Ui.Click(e, "btnOK");
                    Closed(e);
                });
                Ui.Click(f, "btnAdd");
                Assert.Single(Ui.Messages);
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DOC_SIZE_MSTR WHERE SHT_DESC = 'A3'"));
                Assert.Equal(1, tree.Nodes.Count);
                Enabled(f);
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmSheetSizeEntry>(e => { Ui.Field<TextBox>(e, "txtDesc").Text = "A3 landscape"; Ui.Click(e, "btnOK"); Closed(e); });
                Ui.Click(f, "btnEdit");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM DOC_SIZE_MSTR WHERE SHT_DESC = 'A3 landscape'"));
                Enabled(f);
                // Delete removes the sheet size directly; no reference table is seeded for sizes
                // here.
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM DOC_SIZE_MSTR"));
                f.Close();
            });
        }

        [Fact]
        public void SubmittalDocumentTypes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM SUBMITTAL_DOC_TYPE; DELETE FROM SUBMITTAL_DET");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSubmittalDocTypeList>();
                var tree = Ui.Field<TreeList>(f, "xtlSubmittalDocType");
                Ui.When<frmSubmittalDocTypeEntry>(e =>
                {
                    // The empty OK and the later save together are expected to leave two messages.
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtSubDocType").Text = "Shop drawing";
                    Ui.Click(e, "btnOK");
                    Closed(e);
                });
                Ui.Click(f, "btnAdd");
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Assert.Equal(1, Count("SELECT COUNT(*) FROM SUBMITTAL_DOC_TYPE WHERE DOC_TYPE = 'Shop drawing'"));
                Assert.Equal(1, tree.Nodes.Count);
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmSubmittalDocTypeEntry>(e => { Ui.Field<TextBox>(e, "txtSubDocType").Text = "Shop drawings"; Ui.Click(e, "btnOK"); Closed(e); });
                Ui.Click(f, "btnEdit");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM SUBMITTAL_DOC_TYPE WHERE DOC_TYPE = 'Shop drawings'"));

                // Each document type is tied to submittal 1, so the one type in the table counts
                // as in use and the first delete keeps it.
                Ui.Exec("INSERT INTO SUBMITTAL_DET (SUBMITTAL_ID, SUBMITTAL_DOC_TYPE_ID) SELECT 1, DOC_TYPE_ID FROM SUBMITTAL_DOC_TYPE");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM SUBMITTAL_DOC_TYPE"));
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Ui.Exec("DELETE FROM SUBMITTAL_DET");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Count("SELECT COUNT(*) FROM SUBMITTAL_DOC_TYPE"));
                f.Close();
            });
        }

        [Fact]
        public void AttachmentPurposes()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM ASSOCIATION_PURPOSE; DELETE FROM SUBMITTAL_DET");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmAssociationPurposeList>();
                var tree = Ui.Field<TreeList>(f, "xtlPurpose");
                Ui.When<frmAssociationPurposeEntry>(e =>
                {
                    // The empty OK warns once, and "For approval" is then saved.
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtPurpose").Text = "For approval";
                    Ui.Click(e, "btnOK");
                    Closed(e);
                });
                Ui.Click(f, "btnAdd");
                Ui.When<frmAssociationPurposeEntry>(e =>
                {
                    // "for approval" differs from the saved purpose only in case and is refused,
                    // so the duplicate check ignores case. With the earlier empty warning, that
                    // makes the two messages asserted below.
                    Ui.Field<TextBox>(e, "txtPurpose").Text = "for approval";
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtPurpose").Text = "For information";
                    Ui.Click(e, "btnOK");
                    Closed(e);
                });
                Ui.Click(f, "btnAdd");
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Assert.Equal(2, Count("SELECT COUNT(*) FROM ASSOCIATION_PURPOSE"));
                Assert.Equal(2, tree.Nodes.Count);

                // The focused first node is renamed to "For review".
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmAssociationPurposeEntry>(e => { Ui.Field<TextBox>(e, "txtPurpose").Text = "For review"; Ui.Click(e, "btnOK"); Closed(e); });
                Ui.Click(f, "btnEdit");
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ASSOCIATION_PURPOSE WHERE ASSOC_PURPOSE = 'For review'"));

                // Lower-case "for i" finds "For information", so the search also ignores case and
                // leaves one node.
                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "for i";
                Ui.Click(f, "btnSearch");
                Assert.Equal(1, tree.Nodes.Count);

                // After the search the only node is "For information". This row puts its purpose
                // id in use, so the first delete must keep it.
                Ui.Exec("INSERT INTO SUBMITTAL_DET (SUBMITTAL_ID, SUBMITTAL_DOC_TYPE_ID) SELECT 1, PURPOSE_ID FROM ASSOCIATION_PURPOSE WHERE ASSOC_PURPOSE = 'For information'");
                Ui.Messages.Clear();
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                Assert.Equal(2, Count("SELECT COUNT(*) FROM ASSOCIATION_PURPOSE"));
                Assert.True(Ui.Messages.Count == 2, string.Join("|", Ui.Messages));
                Ui.Exec("DELETE FROM SUBMITTAL_DET");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Click(f, "btnDelete");
                // With the reference removed, the delete goes through and leaves only "For
                // review".
                Assert.Equal(1, Count("SELECT COUNT(*) FROM ASSOCIATION_PURPOSE"));
                f.Close();
            });
        }
    }
}
