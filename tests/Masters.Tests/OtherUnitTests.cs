/*
 * Drives the other-unit master list end to end on the shared UI thread. It adds a unit (first
 * refused for lack of a code), then edits its name, logo and origin mail server settings, then
 * manages its contacts and finally removes it, checking each step in the database through
 * Ui.Query. Each dialog is handled by a Ui.When callback registered before the click that opens
 * it, so the order of When and Click calls matters. Message boxes are answered automatically and
 * their texts gathered in Ui.Messages. Clean deletes what the test writes, so a rerun starts from
 * the same state.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Other units (navigator 69) and the origin mail server settings with the test mail.</summary>
    public class OtherUnitTests
    {
        /// <summary>
        /// Deletes every row the test can leave behind: users of origin code O and the internal
        /// login inserted below, every mail configuration row, every other-unit header, ORIGIN rows
        /// whose ORIGIN is 2, and the OU1 logo link. It runs before the UI opens so that rows from
        /// an earlier failed run do not block the add.
        /// </summary>
        static void Clean()
        {
            Ui.Exec("DELETE FROM USER_MSTR WHERE ORIGIN_CODE = 'O' OR LOGIN_NAME = 'ou.int'; DELETE FROM MAIL_CONFIG_DTLS; DELETE FROM OTHUNIT_HDR_MSTR; DELETE FROM ORIGIN WHERE ORIGIN = 2; DELETE FROM LOGO_OBJECT_LINK WHERE LOGO_OBJECT_CODE = 'OU1'");
        }

        /// <summary>
        /// Writes the code only when sCode is not null, so passing null keeps the code the edit
        /// form loaded. An empty string is still written, which is how the first add gets the
        /// missing-code message before OK is pressed.
        /// </summary>
        static void Fill(frmOtherUnitEntry e, string sCode, string sName)
        {
            if (sCode != null)
                Ui.Field<TextBox>(e, "txtCode").Text = sCode;
            Ui.Field<TextBox>(e, "txtName").Text = sName;
            Ui.Click(e, "btnOK");
        }

        [Fact]
        public void AddEditContactMailSettingsRemove()
        {
            // Reset drops handlers, queued answers and messages left by another test, and
            // StartWebApi starts the web API process (only its first call does) before any form
            // opens.
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmOtherUnitMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlOUM");
                // OK is refused for the empty code, so the handler closes the entry form itself;
                // otherwise the modal form would stay open and the click on btnAdd would not
                // return.
                Ui.When<frmOtherUnitEntry>(e => { Fill(e, "", "Site office"); e.Close(); });
                Ui.Click(f, "btnAdd");
                Assert.Contains("Please enter the other unit code.", Ui.Messages);
                // A 2x2 PNG in the temp folder gives the browse dialog a real image file to pick
                // as the unit's logo. Its logo link is later checked to be gone once the edit
                // removes it.
                string sLogo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ou1-logo.png");
                new System.Drawing.Bitmap(2, 2).Save(sLogo, System.Drawing.Imaging.ImageFormat.Png);
                // WhenFileDialog is registered inside the entry handler before btnBrowse, so its
                // handler already exists when the file dialog appears.
                Ui.When<frmOtherUnitEntry>(e => { Ui.WhenFileDialog(sLogo); Ui.Click(e, "btnBrowse"); Fill(e, "OU1", "Site office"); });
                Ui.Click(f, "btnAdd");
                Assert.Equal("Site office", Ui.Query("SELECT OTHER_UNIT_NAME FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = 'OU1'").Rows[0][0]);

                // Edit: the name, the logo removed, and the origin's mail server settings through the entry
                // form's link; the settings are saved with the other unit.
                tree.FocusedNode = tree.Nodes[0];
                // sMax is read inside the handler while the entry form is open, and asserted only
                // after btnProperties has returned.
                string sMax = null;
                Ui.When<frmOtherUnitEntry>(e =>
                {
                    sMax = Ui.Field<TextBox>(e, "txtMaxAllowedfilesize").Text;
                    // The mail settings form is handled by a nested When registered before the
                    // link click that opens it. A save with only the server filled in must be
                    // refused first.
                    Ui.When<frmMailConfigurationDetails>(m =>
                    {
                        Ui.Field<TextBox>(m, "txtSMTP_Server").Text = "smtp.example.org";
                        // Clearing the messages means the assertion below can only match the
                        // refusal raised by this save.
                        Ui.Messages.Clear();
                        Ui.Click(m, "btnSMTP_Save");
                        Assert.Contains("Please enter the SMTP server and port.", Ui.Messages);
                        Ui.Field<TextBox>(m, "txtSMTP_Port").Text = "25";
                        Ui.Field<TextBox>(m, "txtSMTP_EmailAddress").Text = "office@example.org";
                        Ui.Field<TextBox>(m, "txtServer_Password").Text = "secret";
                        // The test mail: the mail library refuses the placeholder licence key before any check.
                        Ui.When<frmTestMailSetting>(t =>
                        {
                            Ui.Messages.Clear();
                            Ui.Click(t, "btnTestMail");
                            Assert.Contains(Ui.Messages, s => s.Contains("license key"));
                            t.Close();
                        });
                        // This opens the test mail form, whose handler is registered just above.
                        Ui.Click(m, "btnTestMail");
                        // The first server type is chosen before saving. The form may close itself
                        // on save, so it is closed here only while it is still visible.
                        Ui.Field<ComboBox>(m, "cmbMailServerType").SelectedIndex = 0;
                        Ui.Click(m, "btnSMTP_Save");
                        if (m.Visible)
                            m.Close();
                    });
                    // LinkLabel has no public way to raise a click, so the protected OnLinkClicked
                    // is called by reflection with the label's first link. This fires the form's
                    // LinkClicked handler as a user click would.
                    var lnk = Ui.Field<LinkLabel>(e, "lnkMailServerDtls");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(lnk, new object[] { new LinkLabelLinkClickedEventArgs(lnk.Links[0]) });
                    // btnRemove drops the logo chosen at the add. Fill then keeps the loaded code
                    // (null) and saves the new name, and the mail settings entered above are saved
                    // with this OK.
                    Ui.Click(e, "btnRemove");
                    Fill(e, null, "Site office 2");
                });
                // btnProperties opens the entry form for the focused node, the only unit in the
                // list.
                Ui.Click(f, "btnProperties");
                var row = Ui.Query("SELECT SMTP_SERVER_NAME, EMAIL_PASSWORD FROM MAIL_CONFIG_DTLS WHERE ORIGIN_CODE = 'OU1'").Rows[0];
                Assert.Equal("smtp.example.org", row[0]);
                // The stored password must differ from the text typed into the form.
                Assert.NotEqual("secret", row[1]);
                Assert.Equal("Site office 2", Ui.Query("SELECT OTHER_UNIT_NAME FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = 'OU1'").Rows[0][0]);
                Assert.Equal(0, Ui.Query("SELECT * FROM LOGO_OBJECT_LINK WHERE LOGO_OBJECT_CODE = 'OU1'").Rows.Count);
                // The size left empty was stored as 48: the entry showed it.
                Assert.Equal("48", sMax);

                // The list is refocused on its only node before the contacts window opens.
                tree.FocusedNode = tree.Nodes[0];
                // An internal user of a discipline with the unit's code is no contact of the unit.
                Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE, DISPLN_CODE) VALUES ('ou.int', 'Internal', 'I', 'OU1')");
                // Each btnAdd is preceded by Contact.Add for the login being added. After two adds
                // and one delete the list must hold only ou.ann, so the internal user of
                // discipline OU1 inserted above never counts as a contact.
                Ui.When<frmOtherUnitContact>(c =>
                {
                    var contacts = Ui.Field<TreeList>(c, "xtlOUMC");
                    Contact.Add("ou.ann", "Ann");
                    Ui.Click(c, "btnAdd");
                    // The collected messages become the failure text, so any refusal the form
                    // raised explains a wrong count.
                    Assert.True(1 == contacts.Nodes.Count, string.Join(" | ", Ui.Messages));
                    // A removed contact: the reloaded list still holds only the unit's contacts.
                    Contact.Add("ou.bob", "Bob");
                    Ui.Click(c, "btnAdd");
                    // The node is found by login, so the delete targets ou.bob whatever order the
                    // list shows.
                    contacts.FocusedNode = contacts.FindNodeByFieldValue("CONTACT_PERSON", "ou.bob");
                    Ui.Click(c, "btnDelete");
                    Assert.True(1 == contacts.Nodes.Count && "ou.ann" == contacts.Nodes[0]["CONTACT_PERSON"].ToString(), string.Join(" | ", Ui.Messages));
                    Ui.Click(c, "btnExit");
                });
                // toolStripMenuItem1 opens the contacts window. Afterwards exactly one user of
                // origin O and discipline OU1 must remain, and the list form must be enabled
                // again.
                Ui.Click(f, "toolStripMenuItem1");
                Assert.True(1 == Ui.Query("SELECT * FROM USER_MSTR WHERE DISPLN_CODE = 'OU1' AND ORIGIN_CODE = 'O'").Rows.Count, string.Join(" | ", Ui.Messages));
                Assert.True(f.Enabled, "the list stays disabled after the contacts window");

                // Users tied to OU1 are deleted straight from the database before the unit is
                // removed through the list.
                Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('ou.ann', 'ou.int')");
                tree.FocusedNode = tree.Nodes[0];
                // The removal asks for confirmation, and the queued Yes answers that message box.
                // The removal must clear both the unit header and every mail configuration row.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM OTHUNIT_HDR_MSTR").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM MAIL_CONFIG_DTLS").Rows.Count);
                f.Close();
            });
        }
    }
}
