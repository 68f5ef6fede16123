/*
 * Tests the meeting type tree against the web API. Top-level types and subtypes are added and a
 * type renamed. Removal is tried with and without a meeting that uses a subtype. Other tests cover
 * empty names and the mapping of a mail template to a type. Find searches the tree two levels
 * deep, and AddSub adds a subtype through the entry form. Each entry form is driven by a handler
 * registered with Ui.When before the click that opens it. Results are read from
 * MEETING_TYPE_MASTER and MEETING_TYPE_MAIL_TEMPLATE.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Meeting types through the web API: a type and subtypes added, edited, removed (failures listed); input checks.</summary>
    public class MeetingTypeTests
    {
        /// <summary>
        /// Checks each top-level node, then its direct children, by MEETING_TYPE_NAME, and returns
        /// the first match or null. Nodes deeper than two levels are not searched.
        /// </summary>
        static TreeListNode Find(TreeList tree, string sName)
        {
            foreach (TreeListNode n in tree.Nodes)
            {
                if ((string)n.GetValue("MEETING_TYPE_NAME") == sName) return n;
                foreach (TreeListNode c in n.Nodes)
                    if ((string)c.GetValue("MEETING_TYPE_NAME") == sName) return c;
            }
            return null;
        }

        /// <summary>
        /// Adds a subtype under the type at index 0 of the entry's type box. In these tests only
        /// one type exists, so that is always the parent.
        /// </summary>
        static void AddSub(Form f, string sName)
        {
            Ui.When<frmMeetingTypeEntry>(e =>
            {
                Ui.Field<ComboBox>(e, "cmbMeetingType").SelectedIndex = 0;
                Ui.Field<TextBox>(e, "txtMeetingSubType").Text = sName;
                Ui.Click(e, "btnOK");
            });
            Ui.Click(f, "meetingSToolStripMenuItem");
        }

        [Fact]
        public void AddEditRemove()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM MEETING_TYPE_MASTER; DELETE FROM MEETING_HEADER; DELETE FROM MEETING_TYPE_MAIL_TEMPLATE");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMeetingTypeMstr>();
                var tree = Ui.Field<TreeList>(f, "xtlMeetingType");
                Ui.When<frmMeetingTypeEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtMeetingType").Text = "Design review";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "meetingTypeToolStripMenuItem");
                Assert.Equal(1, Ui.Query("SELECT * FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_NAME = 'Design review'").Rows.Count);

                // The subtype menu item is used with the new type focused.
                tree.FocusedNode = Find(tree, "Design review");
                AddSub(f, "Piping");
                AddSub(f, "Civil");
                // Both subtypes are stored with this type's id as MEETING_TYPE_PARENT_ID.
                var parent = Ui.Query("SELECT MEETING_TYPE_ID FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_NAME = 'Design review'").Rows[0][0];
                Assert.Equal(2, Ui.Query("SELECT * FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_PARENT_ID = " + parent).Rows.Count);

                tree.FocusedNode = Find(tree, "Design review");
                tree.FocusedNode.Selected = true;
                Ui.When<frmMeetingTypeEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtMeetingType").Text = "Design reviews";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Design reviews", Ui.Query("SELECT MEETING_TYPE_NAME FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_ID = " + parent).Rows[0][0]);

                // A subtype that a meeting uses stays, and the failure is listed.
                var piping = Ui.Query("SELECT MEETING_TYPE_ID FROM MEETING_TYPE_MASTER WHERE MEETING_TYPE_NAME = 'Piping'").Rows[0][0];
                Ui.Exec("INSERT INTO MEETING_HEADER (MEETING_ID, MEETING_TYPE_ID, MEETING_REF_NO) VALUES (1, " + piping + ", 'MOM-001')");
                // The selection is cleared first, so the click removes just the two subtypes.
                // Piping is used by the meeting and Civil is not.
                tree.Selection.Clear();
                tree.FocusedNode = Find(tree, "Piping");
                Find(tree, "Piping").Selected = true;
                Find(tree, "Civil").Selected = true;
                // iErrRows stays -1 if the details form never opens; one row means exactly one
                // item failed.
                int iErrRows = -1;
                Ui.When<frmMeetingTypeErrDetails>(d => { iErrRows = Ui.Field<TreeList>(d, "treeList1").Nodes.Count; d.Close(); });
                Ui.Click(f, "btnDelete");
                Assert.Equal(1, iErrRows);
                Assert.Contains("Some of the items are not removed. Do you want to see the details?", Ui.Messages);
                // Civil went while Piping stayed beside the renamed type; ORDER BY 1 fixes the
                // order the assertion compares.
                Assert.Equal(new[] { "Design reviews", "Piping" }, Ui.Query("SELECT MEETING_TYPE_NAME FROM MEETING_TYPE_MASTER ORDER BY 1").Rows.Cast<System.Data.DataRow>().Select(r => (string)r[0]).ToArray());

                // A type goes with its subtypes, as the prompt says.
                Ui.Exec("DELETE FROM MEETING_HEADER");
                tree.Selection.Clear();
                tree.FocusedNode = Find(tree, "Design reviews");
                tree.FocusedNode.Selected = true;
                // Removing the type also removes Piping, leaving the table empty.
                Ui.Click(f, "btnDelete");
                Assert.Equal(0, Ui.Query("SELECT * FROM MEETING_TYPE_MASTER").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void EmptyTypeOrSubtypeWarned()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // One type, Kick-off, is seeded with parent id 0, so the subtype step has a node to
            // focus.
            Ui.Exec("DELETE FROM MEETING_TYPE_MASTER; INSERT INTO MEETING_TYPE_MASTER (MEETING_TYPE_ID, MEETING_TYPE_NAME, MEETING_TYPE_PARENT_ID) VALUES (1, 'Kick-off', 0)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMeetingTypeMstr>();
                // OK with no name warns, and the handler then closes the form unsaved. The subtype
                // case below does the same, with its own wording.
                Ui.When<frmMeetingTypeEntry>(e => { Ui.Click(e, "btnOK"); e.Close(); });
                Ui.Click(f, "meetingTypeToolStripMenuItem");
                var tree = Ui.Field<TreeList>(f, "xtlMeetingType");
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmMeetingTypeEntry>(e => { Ui.Field<ComboBox>(e, "cmbMeetingType").SelectedIndex = 0; Ui.Click(e, "btnOK"); e.Close(); });
                Ui.Click(f, "meetingSToolStripMenuItem");
                Assert.Equal(new[] { "Please specify the Meeting Type description.", "Please enter the Meeting Subtype description." }, Ui.Messages.ToArray());
                // Only the seeded row is left, so neither refused entry wrote anything.
                Assert.Equal(1, Ui.Query("SELECT * FROM MEETING_TYPE_MASTER").Rows.Count);
                f.Close();
            });
        }
    
        [Fact]
        public void MailTemplateMappedToOperation()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // The template gets category 7 and code MOMREL; it is the only template seeded, so the
            // picker's first node is this one.
            Ui.Exec("DELETE FROM MEETING_TYPE_MASTER; DELETE FROM MEETING_TYPE_MAIL_TEMPLATE; DELETE FROM TRANS_MAIL_TMPL_MSTR; "
                + "INSERT INTO MEETING_TYPE_MASTER (MEETING_TYPE_ID, MEETING_TYPE_NAME, MEETING_TYPE_PARENT_ID) VALUES (7, 'Design review', 0); "
                + "INSERT INTO TRANS_MAIL_TMPL_MSTR (TRANS_MAIL_TMPL_ID, CODE, DESCRIPTION, SUBJECT, HEADER_MESSGE, CATEGORY) "
                + "VALUES (901, 'MOMREL', 'Minutes released', 'Minutes of <<MEETING_NO>>', 'Please find the minutes.', 7)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMeetingTypeToTemplateMap>();
                f.Close();
                var tools = Ui.Tools;
                // The constructor takes Tools by ref, so it is copied to a local first.
                // MeetingTypeId 7 matches the seeded type.
                var m = new frmMeetingTypeToTemplateMap(ref tools);
                m.MeetingTypeId = 7;
                Ui.When<frmMeetingTypeToTemplateMap>(d =>
                {
                    // The template picker opens from btnChooseCode. Focusing its first node and
                    // pressing OK fills the code box with MOMREL.
                    Ui.When<frmMeetingTypeMailTmpl>(t =>
                    {
                        var tl = Ui.Field<TreeList>(t, "xtlMtypeTemplates");
                        tl.FocusedNode = tl.Nodes[0];
                        Ui.Click(t, "btnOK");
                    });
                    Ui.Click(d, "btnChooseCode");
                    Assert.Equal("MOMREL", Ui.Field<TextBox>(d, "txtCode").Text);
                    Ui.Click(d, "btnOK");
                    d.Close();
                });
                // ShowDialog returns once the handler closes the form, so the checks below run
                // after the save.
                m.ShowDialog();
                Assert.Contains("Saved successfully.", Ui.Messages);
                // The saved row links type 7 to template 901.
                Assert.Equal(901, Ui.Query("SELECT MAIL_TEMPLATE_ID FROM MEETING_TYPE_MAIL_TEMPLATE WHERE MEETING_TYPE_ID = 7").Rows[0][0]);
            });
        }
    }
}
