/*
 * Tests the customer screens against the database. These are the newer list with its entry form,
 * contacts, search, approval status mapping and Excel template generation, and the older single
 * customer form with its own approval codes. Each test resets, clears customer, origin, contact
 * and mapping rows through Clean, and works inside Ui.Run. Callbacks for dialogs are given to
 * Ui.When before the click on the button that opens them. Contact fills a contact user's details
 * and group choice by reading form fields through reflection. Results are checked by querying
 * tables and by the texts in Ui.Messages.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Fills the contact dialog of an origin (the user entry form with the origin fixed) when it opens.</summary>
    static class Contact
    {
        /// <summary>
        /// Looks for an instance field of that name, public or not, first on the object's own type
        /// and then on each base type. DeclaredOnly limits each lookup to one level, so the walk is
        /// what reaches private fields declared on a base form. The first level that has the name
        /// wins. MissingFieldException is thrown when no level has it, and the cast to T throws if
        /// the field holds another type.
        /// </summary>
        internal static T F<T>(object o, string sName)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(sName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new System.MissingFieldException(sName);
        }

        internal static void Add(string sLogin, string sName)
        {
            // Group 601, 'Contacts', is inserted only when absent, so repeated runs don't
            // duplicate it. The group list below picks rows by that description.
            Ui.Exec("INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND) SELECT 601, 'Contacts', 0 WHERE NOT EXISTS (SELECT 1 FROM USER_GROUP_MSTR WHERE GROUP_CODE = 601)");
            Ui.When<Utilities.frmBasicDetails>(b =>
            {
                F<TextBox>(b, "txtlginname").Text = sLogin;
                F<TextBox>(b, "txtusername").Text = sName;
                F<TextBox>(b, "txtDesg").Text = "Engineer";
                Ui.When<Utilities.frmGroupList>(g =>
                {
                    var grid = Ui.Field<DataGridView>(g, "grdRows");
                    // Every row's selection is assigned, not only ticked. It becomes true where
                    // some cell shows exactly 'Contacts', and every other row is cleared.
                    foreach (DataGridViewRow r in grid.Rows)
                        r.Cells["__SELECTED"].Value = r.Cells.Cast<DataGridViewCell>().Any(c => (c.FormattedValue as string) == "Contacts");
                    Ui.Click(g, "btnOK");
                });
                ((Button)b.Controls.Find("button1", true)[0]).PerformClick();
                ((Button)b.Controls.Find("btnOk", true)[0]).PerformClick();
                // Close is called only while the form is neither disposed nor hidden, so the
                // callback doesn't act on a form that has already gone.
                if (!b.IsDisposed && b.Visible)
                    b.Close(); // a check refused the contact: the test's assertions tell
            });
        }
    }

    /// <summary>Customers (navigator 67): list, entry through the web API, contacts; the older single form.</summary>
    public class CustomerTests
    {
        /// <summary>
        /// Contact users of origin code 'C', approval mappings and mail settings are deleted before
        /// the customers. Origin rows with ORIGIN 0 go last; that is the kind the search test
        /// inserts as customers.
        /// </summary>
        static void Clean()
        {
            Ui.Exec("DELETE FROM USER_MSTR WHERE ORIGIN_CODE = 'C'; DELETE FROM CUSTOMER_APPR_MAP; DELETE FROM MAIL_CONFIG_DTLS; " +
                "DELETE FROM CUSTOMER_MSTR; DELETE FROM ORIGIN WHERE ORIGIN = 0");
        }

        /// <summary>
        /// A null code leaves the code box as it is, which the edit case uses. An empty string is
        /// written into the box and so exercises the missing-code warning. OK is clicked on every
        /// call, so each call is one save attempt.
        /// </summary>
        static void Fill(frmCustomerEntry e, string sCode, string sName, string sPhone)
        {
            if (sCode != null)
                Ui.Field<TextBox>(e, "txtCode").Text = sCode;
            Ui.Field<TextBox>(e, "txtName").Text = sName;
            Ui.Field<TextBox>(e, "txtPhone").Text = sPhone;
            Ui.Click(e, "btnOK");
        }

        [Fact]
        public void AddEditContactRemove()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomerListNew>();
                var tree = Ui.Field<TreeList>(f, "xtlCM");

                // The entry callback is given before btnAdd. Afterwards C001 must be stored with
                // the name Acme and show as the only tree node.
                Ui.When<frmCustomerEntry>(e => Fill(e, "C001", "Acme", "12345"));
                Ui.Click(f, "btnAdd");
                Assert.Equal("Acme", Ui.Query("SELECT NAME FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = 'C001'").Rows[0][0]);
                Assert.Equal(1, tree.Nodes.Count);

                // The size left empty was stored as 48: the entry shows it, and its OK keeps it.
                tree.FocusedNode = tree.Nodes[0];
                // sMax is assigned inside the callback before Fill changes the name to Acme Ltd.
                // It is asserted only after the click returns.
                string sMax = null;
                Ui.When<frmCustomerEntry>(e => { sMax = Ui.Field<TextBox>(e, "txtMaxAllowedfilesize").Text; Fill(e, null, "Acme Ltd", "999"); });
                Ui.Click(f, "btnProperties");
                Assert.Equal("Acme Ltd", Ui.Query("SELECT NAME FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = 'C001'").Rows[0][0]);
                Assert.Equal("48", sMax);
                // Convert.ToInt64 accepts whichever integer type the column returns, so the check
                // holds whether the size is stored as int or long.
                Assert.Equal(48L, System.Convert.ToInt64(Ui.Query("SELECT MAXIMUM_ALLOWED_FILE_SIZE FROM ORIGIN WHERE ORIGIN_CODE = 'C001'").Rows[0][0]));

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmCustomerContact>(c =>
                {
                    var t = Ui.Field<TreeList>(c, "xtlCCM");
                    // Contact.Add is called ahead of the contact list's btnAdd, so its
                    // frmBasicDetails callback and the Contacts group are in place for that click.
                    Contact.Add("acme.joe", "Joe");
                    Ui.Click(c, "btnAdd");
                    Assert.Equal(1, t.Nodes.Count);
                    // The contact is stored as a user with ORIGIN_CODE 'C' and the customer code
                    // in DISPLN_CODE. Clean removes rows by that same origin code.
                    Assert.Equal("C001", Ui.Query("SELECT DISPLN_CODE FROM USER_MSTR WHERE LOGIN_NAME = 'acme.joe' AND ORIGIN_CODE = 'C'").Rows[0][0]);
                    t.FocusedNode = t.Nodes[0];
                    Ui.Click(c, "btnDelete");
                    Assert.Equal(0, t.Nodes.Count);
                    c.Close();
                });
                Ui.Click(f, "btnContacts");
                // After the contact dialog is done, the deleted contact must be gone from
                // USER_MSTR. The failure text joins all messages to show which check refused the
                // entry.
                Assert.True(0 == Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'acme.joe'").Rows.Count, string.Join(" | ", Ui.Messages));

                // A selected contact's details are shown.
                Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, DESIGNATION, PHONE, EXT_MAIL_ID, DISPLN_CODE, ORIGIN_CODE) VALUES ('acme.ann', 'Ann', 'Buyer', '555-0101', 'ann@acme.example', 'C001', 'C')");
                // The contact row is written straight into USER_MSTR with the same origin pair, so
                // this part tests only how a selected contact is displayed.
                tree.FocusedNode = tree.Nodes[0];
                string sShown = null;
                Ui.When<frmCustomerContact>(c =>
                {
                    Ui.Field<TreeList>(c, "xtlCCM").Nodes[0].Selected = true;
                    // The four boxes are joined in the order name, designation, phone, email,
                    // which matches the columns of the inserted row.
                    sShown = string.Join(",", new[] { "txtName", "txtDesignation", "txtPhone", "txtEmail" }.Select(s => Ui.Field<TextBox>(c, s).Text));
                    c.Close();
                });
                Ui.Click(f, "btnContacts");
                Assert.Equal("Ann,Buyer,555-0101,ann@acme.example", sShown);
                Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME = 'acme.ann'");

                tree.FocusedNode = tree.Nodes[0];
                // A Yes is queued ahead of btnRemove, and the check after it expects no customer
                // left in CUSTOMER_MSTR.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOMER_MSTR").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void EmptyCodeOrNameWarned()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomerListNew>();
                Ui.When<frmCustomerEntry>(e =>
                {
                    // Two save attempts are made in one dialog: an empty code with a name, then a
                    // code with an empty name. Each must add its own warning, and neither may
                    // write a row.
                    Fill(e, "", "Acme", "");
                    Fill(e, "C002", "", "");
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Contains("Please enter the customer code.", Ui.Messages);
                Assert.Contains("Please enter the customer name.", Ui.Messages);
                Assert.Equal(0, Ui.Query("SELECT * FROM CUSTOMER_MSTR").Rows.Count);
                f.Close();
            });
        }

        [Fact]
        public void AdvancedAndSimpleSearch()
        {
            Ui.Reset();
            Clean();
            // The two customers are inserted directly as ORIGIN rows with ORIGIN 0, and this test
            // starts no web API.
            Ui.Exec("INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN, ORIGIN_CODE, ORIGIN_NAME) VALUES (9001, 0, 'C001', 'Acme'), (9002, 0, 'D002', 'Beta')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomerListNew>();
                var tree = Ui.Field<TreeList>(f, "xtlCM");
                Ui.Click(f, "tsbAdvanced");
                // The lower-case 'be' must still find Beta (D002) and not Acme, so the tree holds
                // D002 alone.
                Ui.Field<TextBox>(f, "txtName").Text = "be";
                Ui.Click(f, "btnSearch");
                Assert.Equal("D002", string.Join(",", tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n["CUSTOMER_CODE"])));
                // Back in simple mode the field choice was emptied: the search goes by the first field, the code.
                Ui.Click(f, "tsbAdvanced");
                // 'c0' must match the code C001 but not D002.
                Ui.Field<ToolStripComboBox>(f, "tsbCmbLookFor").Text = "c0";
                Ui.Click(f, "btnSearch");
                Assert.Equal("C001", string.Join(",", tree.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n["CUSTOMER_CODE"])));
                Assert.Empty(Ui.Messages);
                f.Close();
            });
        }

        /// <summary>
        /// Lists the mapped codes of C001, sorted and comma-joined; for example 'ZA,ZR' after both
        /// are ticked. No rows give an empty string.
        /// </summary>
        static string Mapped() => string.Join(",", Ui.Query("SELECT APP_STAT_CODE FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C001' ORDER BY APP_STAT_CODE")
            .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

        /// <summary>
        /// Every row's selection is assigned from the given codes, so codes not named are unticked.
        /// With ZA alone, ZR is cleared.
        /// </summary>
        static void TickCodes(params string[] aCodes)
        {
            Ui.When<Search.frmApprovalStatusCodeMapping>(m =>
            {
                foreach (DataGridViewRow r in Ui.Field<DataGridView>(m, "grdRows").Rows)
                    r.Cells["__SELECTED"].Value = aCodes.Contains((string)r.Cells["APP_STAT_CODE"].Value);
                Ui.Click(m, "btnOK");
            });
        }

        [Fact]
        public void ApprovalStatusMapping()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            // The two test status codes are deleted before the insert, so reruns don't collide on
            // the fixed IDs 951 and 952. Only ZR has REVISION_REQUIRED set to 1.
            Ui.Exec("DELETE FROM APPROV_STAT_MSTR WHERE APP_STAT_ID IN (951, 952); " +
                "INSERT INTO APPROV_STAT_MSTR (APP_STAT_ID, APP_STAT_CODE, DESCRIPTION, RESPONSE_VALUE, REVISION_REQUIRED) VALUES (951, 'ZA', 'Approved', 'A', 0), (952, 'ZR', 'Rejected', 'R', 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomerListNew>();
                var tree = Ui.Field<TreeList>(f, "xtlCM");
                Ui.When<frmCustomerEntry>(e => Fill(e, "C001", "Acme", ""));
                Ui.Click(f, "btnAdd");

                tree.FocusedNode = tree.Nodes[0];
                TickCodes("ZA", "ZR");
                Ui.Click(f, "btnApprovalStatusCode");
                Assert.Equal("ZA,ZR", Mapped());
                // ZR's REVISION_REQUIRED of 1 from the status master must appear in its mapping
                // row.
                Assert.Equal(1, System.Convert.ToInt32(Ui.Query("SELECT REVISION_REQUIRED FROM CUSTOMER_APPR_MAP WHERE APP_STAT_CODE = 'ZR'").Rows[0][0]));

                tree.FocusedNode = tree.Nodes[0];
                TickCodes("ZA");
                Ui.Click(f, "btnApprovalStatusCode");
                // Saving with ZA alone must leave a single row, so the second save replaces the
                // earlier set instead of adding to it.
                Assert.Equal("ZA", Mapped());
                f.Close();
            });
        }

        /// <summary>
        /// Calls the protected OnLinkClicked through reflection with the label's first link,
        /// because LinkLabel offers no public way to raise LinkClicked. DoEvents then lets pending
        /// window messages run before the caller asserts.
        /// </summary>
        static void Link(Form f, string sLink)
        {
            var lnk = Ui.Field<LinkLabel>(f, sLink);
            typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(lnk, new object[] { new LinkLabelLinkClickedEventArgs(lnk.Links[0]) });
            Application.DoEvents();
        }

        /// <summary>The older single customer form with its approval codes; the first anticipated code can't be deleted.</summary>
        [Fact]
        public void OlderCustomerFormAndApprovalCodes()
        {
            Ui.Reset();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmCustomer>();
                var cm = Ui.Field<TreeList>(f, "xtlCM");
                var am = Ui.Field<TreeList>(f, "xtlAM");
                // The name alone must be refused with the code warning. Once the code is set, the
                // same button saves C009.
                Ui.Field<TextBox>(f, "txtName").Text = "Beta";
                Ui.Click(f, "btnAdd");
                Assert.Contains("Please enter the customer code.", Ui.Messages);
                Ui.Field<TextBox>(f, "txtCode").Text = "C009";
                Ui.Click(f, "btnAdd");
                Assert.True(1 == Ui.Query("SELECT * FROM CUSTOMER_MSTR WHERE CUSTOMER_CODE = 'C009' AND NAME = 'Beta'").Rows.Count, string.Join(" | ", Ui.Messages));

                // The customer is found by code, not by position; First throws if C009 is not in
                // the tree.
                cm.FocusedNode = cm.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n["CUSTOMER_CODE"].ToString() == "C009");
                bool bMapping = false;
                // The mapping dialog is only noted and closed at once, so bMapping just shows that
                // btnAppStatCode opens it.
                Ui.When<Search.frmApprovalStatusCodeMapping>(m => { bMapping = true; m.Close(); });
                Ui.Click(f, "btnAppStatCode");
                Assert.True(bMapping);
                Ui.When<frmMangeApprovalCode>(m =>
                {
                    Ui.Click(m, "btnAdd");
                    Assert.Contains("Please enter the approval code.", Ui.Messages);
                    // The first Add, with an empty code, must warn. The dialog stays open for the
                    // entries that follow.
                    Ui.Field<TextBox>(m, "txtCode").Text = "FA";
                    Ui.Field<TextBox>(m, "txtDesc").Text = "First";
                    Ui.Click(m, "btnAdd");
                    // The first code was made first anticipated and the box stays ticked: untick it for the next.
                    Assert.True(Ui.Field<CheckBox>(m, "chkFirstAnticipated").Checked);
                    Ui.Field<CheckBox>(m, "chkFirstAnticipated").Checked = false;
                    Ui.Field<TextBox>(m, "txtCode").Text = "SC";
                    Ui.Field<TextBox>(m, "txtDesc").Text = "Second";
                    Ui.Click(m, "btnAdd");
                    m.Close();
                });
                Link(f, "llbEditApprovalCode");
                Assert.True(2 == Ui.Query("SELECT * FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C009'").Rows.Count, string.Join(" | ", Ui.Messages));
                // FIRST_ANTICIPATED is compared with the strings '1' and '0', so the column must
                // come back as text. FA holds 1 and SC holds 0.
                Assert.Equal("1", Ui.Query("SELECT FIRST_ANTICIPATED FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C009' AND APP_STAT_CODE = 'FA'").Rows[0][0]);
                Assert.Equal("0", Ui.Query("SELECT FIRST_ANTICIPATED FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C009' AND APP_STAT_CODE = 'SC'").Rows[0][0]);
                Assert.Equal(2, am.Nodes.Count);

                // The first anticipated row is refused; the other one is deleted.
                foreach (var sCode in new[] { "FA", "SC" })
                {
                    // Each pass focuses the row by its code and then opens a fresh edit dialog
                    // through the link.
                    am.FocusedNode = am.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().First(n => n["APP_STAT_CODE"].ToString() == sCode);
                    Ui.When<frmMangeApprovalCode>(m =>
                    {
                        // Yes is queued just before btnDelete. The dialog is closed here only if
                        // it is still visible after the delete.
                        Ui.Answers.Enqueue("Yes");
                        Ui.Click(m, "btnDelete");
                        if (m.Visible) m.Close();
                    });
                    Link(f, "llbEditApprovalCode");
                }
                // At least one message must contain 'You cannot delete', from the FA pass. Only
                // SC's row is removed, which leaves FA.
                Assert.Contains(Ui.Messages, m => m.Contains("You cannot delete"));
                Assert.Equal("FA", string.Join(",", Ui.Query("SELECT APP_STAT_CODE FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C009'").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
                f.Close();
            });
        }

        /// <summary>The import templates of the customer and vendor lists: .xlsx files with the sheets the import reads.</summary>
        [Fact]
        public void ExcelTemplates()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // Both list forms go through the same steps. Each tuple gives the form name, its
            // template button, the sheet that must exist and the text expected in that sheet's A1.
            foreach (var (tForm, sButton, sSheet, sFirst) in new[] { ("frmCustomerListNew", "btnGenTemplate", "CUSTOMER_DETAILS", "Code*"), ("frmVendorListNew", "btnGenerateTemplate", "VENDOR_DETAILS", "Vendor Code*") })
            {
                string sPath = null;
                Ui.Run(() =>
                {
                    // The form is opened by its name through Program.OpenForm and shown. DoEvents
                    // then runs pending messages before the template button is clicked.
                    var f = (Form)Program.OpenForm(tForm, Ui.Tools);
                    f.Show();
                    Application.DoEvents();
                    // The path is read from the completion dialog's field sPath. If that dialog
                    // never appears, sPath stays null, File.Exists(null) is false, and the assert
                    // fails with the messages.
                    Ui.When<Utilities.frmCopyComplete>(c => { sPath = Ui.Field<string>(c, "sPath"); c.Close(); });
                    Ui.Click(f, sButton);
                    f.Close();
                });
                Assert.True(System.IO.File.Exists(sPath), sPath + " | " + string.Join(" | ", Ui.Messages));
                using (var oBook = new ClosedXML.Excel.XLWorkbook(sPath))
                {
                    // Only cell A1 of each sheet is checked. Both lists must also have a
                    // CONTACT_DETAILS sheet whose A1 is Code*.
                    Assert.Equal(sFirst, oBook.Worksheet(sSheet).Cell(1, 1).GetString());
                    Assert.Equal("Code*", oBook.Worksheet("CONTACT_DETAILS").Cell(1, 1).GetString());
                }
                System.IO.File.Delete(sPath);
            }
        }
    }
}
