/*
 * Drives the vendor screens end to end against the database and web API, each test first wiping
 * vendor-related tables with Clean. The main test chains add, edit, approved-customer add and
 * remove, contact add and delete, and vendor removal on one vendor V001, so later steps rely on
 * the row and tree node the earlier steps created. Form handlers are set with Ui.When before the
 * click that opens that form, and results are checked both in the form's controls and by querying
 * the tables directly.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Vendors (navigator 71): list, entry through the web API with specialisations and locations, approved customers, contacts.</summary>
    public class VendorTests
    {
        /// <summary>
        /// Called at the start of each test so that rows left by an earlier run cannot change the
        /// counts asserted; the link tables are emptied before the vendor, customer and origin rows
        /// they refer to.
        /// </summary>
        static void Clean()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Ui.Exec("DELETE FROM USER_MSTR WHERE ORIGIN_CODE = 'V'; DELETE FROM VENDOR_CUST_MST; DELETE FROM ORIGIN_SPECIALISATION_LINK; DELETE FROM ORIGIN_LOCATION_LINK; " +
                "DELETE FROM MAIL_CONFIG_DTLS; DELETE FROM VENDOR_HDR_MST; DELETE FROM CUSTOMER_MSTR; DELETE FROM ORIGIN WHERE ORIGIN IN (0, 1)");
        }

        /// <summary>Ticks the seeded row of that name in the specialisation or location picker and confirms.</summary>
        static System.Action<frmSpecialisationLocation> Pick(string sName) => p =>
        {
            // First throws if no seeded row carries that PROPERTY_NAME, so a missing seed fails
            // the test here rather than later at a count check.
            var r = p.oDsData.Tables[0].Rows.Cast<System.Data.DataRow>().First(x => (string)x["PROPERTY_NAME"] == sName);
            // Both the check flag and the row status are set before confirming, marking the row as
            // chosen.
            r["IS_CHECKED"] = 1;
            r["ROW_STATUS"] = "A";
            Ui.Click(p, "btnOkClose");
        };

        /// <summary>
        /// Raises the text box's protected OnKeyPress through reflection, so its KeyPress handlers
        /// run as if the key were typed; Handled coming back true means a handler refused the
        /// character.
        /// </summary>
        static bool KeyRefused(Form f, string sBox, char c)
        {
            var e = new KeyPressEventArgs(c);
            typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(Ui.Field<TextBox>(f, sBox), new object[] { e });
            return e.Handled;
        }

        /// <summary>
        /// One ordered scenario on a single vendor; if the add step fails, every later
        /// tree.Nodes[0] access fails too.
        /// </summary>
        [Fact]
        public void AddEditApprovedCustomersContactRemove()
        {
            Clean();
            // The origin row with id 951 is the one the customer C001 points to, so the
            // approved-customer search has a customer to offer.
            Ui.Exec("INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN, ORIGIN_CODE, ORIGIN_NAME) VALUES (951, 0, 'C001', 'Acme'); " +
                "INSERT INTO CUSTOMER_MSTR (CUSTOMER_CODE, NAME, ORIGIN_ID) VALUES ('C001', 'Acme', 951)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmVendorListNew>();
                var tree = Ui.Field<TreeList>(f, "xtlVM");

                Ui.When<frmVendorEntry>(e =>
                {
                    // The phone box refuses a letter but takes a digit, and the file-size box
                    // refuses a minus sign.
                    Assert.True(KeyRefused(e, "txtPhone", 'a'));
                    Assert.False(KeyRefused(e, "txtPhone", '7'));
                    Assert.True(KeyRefused(e, "txtMaxAllowedfilesize", '-'));
                    Ui.Field<TextBox>(e, "txtCode").Text = "V001";
                    Ui.Field<TextBox>(e, "txtName").Text = "Pipe Works";
                    Ui.Field<TextBox>(e, "txtPhone").Text = "4455";
                    // Each picker handler is set just before its browse click, so the
                    // specialisation picker gets Piping and the location picker gets Chennai.
                    Ui.When<frmSpecialisationLocation>(Pick("Piping"));
                    Ui.Click(e, "btnBrowseSpecialisation");
                    Ui.When<frmSpecialisationLocation>(Pick("Chennai"));
                    Ui.Click(e, "btnBrowseLocation");
                    Assert.Equal("Piping", Ui.Field<TextBox>(e, "txtSpecialisation").Text);
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Pipe Works", Ui.Query("SELECT VENDOR_NAME FROM VENDOR_HDR_MST WHERE VENDOR_CODE = 'V001'").Rows[0][0]);
                var id = Ui.Query("SELECT ORIGIN_ID FROM VENDOR_HDR_MST WHERE VENDOR_CODE = 'V001'").Rows[0][0];
                // The vendor's ORIGIN_ID, read just above, ties both link rows to it; ids 2 and 1
                // are the ones the test expects for the picked Piping and Chennai rows.
                Assert.Equal(1, Ui.Query("SELECT * FROM ORIGIN_SPECIALISATION_LINK WHERE SPECIALISATION_ID = 2 AND ORIGIN_ID = " + id).Rows.Count);
                Assert.Equal(1, Ui.Query("SELECT * FROM ORIGIN_LOCATION_LINK WHERE LOCATION_ID = 1 AND ORIGIN_ID = " + id).Rows.Count);
                Assert.Equal(1, tree.Nodes.Count);

                // Each list action below is preceded by focusing the only vendor node.
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmVendorEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtName").Text = "Pipe Works Ltd";
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnProperties");
                Assert.Equal("Pipe Works Ltd", Ui.Query("SELECT VENDOR_NAME FROM VENDOR_HDR_MST WHERE VENDOR_CODE = 'V001'").Rows[0][0]);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmVendorApprovedCustomer>(a =>
                {
                    Ui.When<Search.frmSearchList>(p =>
                    {
                        var g = Ui.Field<DataGridView>(p, "grdRows");
                        // Selecting a cell in the row whose CUSTOMER_CODE is C001 makes that row
                        // current before OK.
                        g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CUSTOMER_CODE"].Value == "C001").Cells["NAME"];
                        Ui.Click(p, "btnOK");
                    });
                    Ui.Click(a, "btnAdd");
                    Assert.Equal("Customers added successfully.", Ui.Messages.Last());
                    Assert.Equal(1, Ui.Query("SELECT * FROM VENDOR_CUST_MST WHERE VENDOR_CODE = 'V001' AND CUSTOMER_CODE = 'C001'").Rows.Count);
                    var t = Ui.Field<TreeList>(a, "xtlVPC");
                    Assert.Equal(1, t.Nodes.Count);
                    t.FocusedNode = t.Nodes[0];
                    // The answer is queued before the remove click; the removal asserted next
                    // depends on it being Yes.
                    Ui.Answers.Enqueue("Yes");
                    Ui.Click(a, "btnRemove");
                    Assert.Equal("Customers removed successfully.", Ui.Messages.Last());
                    Assert.Equal(0, Ui.Query("SELECT * FROM VENDOR_CUST_MST").Rows.Count);
                    a.Close();
                });
                Ui.Click(f, "btnVendorApprovedCustomer");

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmVendorContact>(c =>
                {
                    var t = Ui.Field<TreeList>(c, "xtlVC");
                    Contact.Add("pw.raj", "Raj");
                    Ui.Click(c, "btnAdd");
                    Assert.Equal(1, t.Nodes.Count);
                    Assert.Equal(1, Ui.Query("SELECT * FROM USER_MSTR WHERE DISPLN_CODE = 'V001' AND ORIGIN_CODE = 'V'").Rows.Count);
                    // The contact's published personal folder entries go with the user.
                    var oUserId = Ui.Query("SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME = 'pw.raj'").Rows[0][0];
                    // Adds a published personal-folder row for the new user so the delete below
                    // can be shown to remove it along with the contact.
                    Ui.Exec("INSERT INTO PERSONAL_FOLDER_PUBLISHED_USER (USER_ID) VALUES (" + oUserId + ")");
                    t.FocusedNode = t.Nodes[0];
                    Ui.Click(c, "btnDelete");
                    Assert.Equal(0, t.Nodes.Count);
                    Assert.Equal(0, Ui.Query("SELECT * FROM PERSONAL_FOLDER_PUBLISHED_USER WHERE USER_ID = " + oUserId).Rows.Count);
                    c.Close();
                });
                Ui.Click(f, "btnContacts");
                // Joining the collected messages into the failure text shows what the screens
                // reported if the user row survived.
                Assert.True(0 == Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'pw.raj'").Rows.Count, string.Join(" | ", Ui.Messages));

                // The vendor is removed last, after its customers and contacts, with another
                // queued Yes.
                tree.FocusedNode = tree.Nodes[0];
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.True(0 == Ui.Query("SELECT * FROM VENDOR_HDR_MST").Rows.Count, string.Join(" | ", Ui.Messages));
                f.Close();
            });
        }

        [Fact]
        public void EmptyCodeOrNameWarned()
        {
            // Covers both warnings in one entry form: the first OK has a name but no code, the
            // second has a code but an empty name.
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmVendorListNew>();
                Ui.When<frmVendorEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtName").Text = "Pipe Works";
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtCode").Text = "V002";
                    Ui.Field<TextBox>(e, "txtName").Text = "";
                    Ui.Click(e, "btnOK");
                    // The entry form is closed here after the two refused saves.
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Contains("Please enter the vendor code.", Ui.Messages);
                Assert.Contains("Please enter the vendor name.", Ui.Messages);
                // Neither attempt may leave a vendor row.
                Assert.Equal(0, Ui.Query("SELECT * FROM VENDOR_HDR_MST").Rows.Count);
                f.Close();
            });
        }
    }
}
