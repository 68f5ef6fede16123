/*
 * Exercises the users list form and its child forms against a seeded database: adding, editing,
 * disabling, enabling, deleting and searching users, resetting a password, assigning a calendar,
 * and generating and importing the Excel users template. Clean restores a known seed before each
 * test: the admin login, user jroe of discipline DSN under origin id 901, groups 501 and 502, and
 * four document organisation rows. Dialogs are handled by Ui.When callbacks registered before the
 * click that opens them. F reads fields declared on a base form class, which Ui.Field does not
 * find. Tests that change configuration or add rows or tables undo it in finally blocks.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Masters.Tests
{
    /// <summary>User administration: users added, edited, disabled, enabled and removed through the users list.</summary>
    public class UserAdminTests
    {
        /// <summary>
        /// Also resets Ui's handlers, answers and messages and starts the web API process, so each
        /// test calls it first, before Ui.Run.
        /// </summary>
        static void Clean()
        {
            Ui.Reset();
            Ui.StartWebApi();
            // Everything but admin and its group links is deleted before the inserts, so the
            // inserts never meet rows from an earlier run. DOC_ORG_MSTR is emptied and refilled so
            // its four rows always carry the same ids.
            Ui.Exec("DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME <> 'admin'; DELETE FROM USER_MSTR WHERE LOGIN_NAME <> 'admin'; " +
                "DELETE FROM USER_GROUP_MSTR WHERE GROUP_CODE IN (501, 502); DELETE FROM DISCIPLINE_MSTR WHERE DISPLN_CODE = 'DSN'; DELETE FROM ORIGIN WHERE ORIGIN_ID = 901; " +
                "DELETE FROM DOC_ORG_MSTR; INSERT INTO DOC_ORG_MSTR (ID, CODE, DESCR) VALUES (3, 'I', 'Internal'), (1, 'V', 'Vendor'), (0, 'C', 'Customer'), (2, 'O', 'Other Unit'); " +
                "INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN, ORIGIN_CODE, ORIGIN_NAME) VALUES (901, 3, 'DSN', 'Design'); " +
                "INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE, DISPLN_CODE, ORIGIN_ID) VALUES ('jroe', 'Jane Roe', 'I', 'DSN', 901); " +
                "INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC, IS_VEND) VALUES (501, 'Designers', 0), (502, 'Checkers', 0); " +
                "INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME, ORIGIN_CODE, ORIGIN_ID) VALUES ('DSN', 'Design', 'I', 901)");
        }

        /// <summary>A field of the form or of the form it extends (frmBasicDetails extends frmContact).</summary>
        static T F<T>(object o, string sName)
        {
            // Walks from the runtime type up the base chain. DeclaredOnly limits each lookup to
            // one class, so a private field is found at the class that declares it. For an
            // frmBasicDetails instance, a field declared on frmContact is found on the second
            // pass.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var fi = t.GetField(sName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            // An unknown name throws instead of returning null, so a renamed control fails here
            // with its name.
            throw new System.MissingFieldException(sName);
        }

        /// <summary>
        /// Finds the button by Name anywhere among the form's nested controls, unlike Ui.Click,
        /// which needs a field; [0] throws when no control has that name.
        /// </summary>
        static void Press(Form f, string sButton)
        {
            ((Button)f.Controls.Find(sButton, true)[0]).PerformClick();
            // DoEvents lets the messages queued by the click run before the caller checks the
            // result.
            Application.DoEvents();
        }

        /// <summary>Fills the new user's form; groups are picked through the group list.</summary>
        static void FillNew(Utilities.frmBasicDetails f, string sLogin, params string[] aGroups)
        {
            F<TextBox>(f, "txtlginname").Text = sLogin;
            F<TextBox>(f, "txtusername").Text = "John Doe";
            F<TextBox>(f, "txtDesg").Text = "Engineer";
            F<ComboBox>(f, "cboorigin").SelectedValue = "I";
            var txtDiscipline = F<TextBox>(f, "txtdiscipline");
            txtDiscipline.Text = "Design";
            txtDiscipline.Tag = "DSN";
            // The group list is opened only when groups are passed. Its handler is registered
            // before button1 opens it.
            if (aGroups.Length > 0)
            {
                Ui.When<Utilities.frmGroupList>(g =>
                {
                    Assert.True(Ui.Field<Button>(g, "btnCancel").Right <= g.ClientSize.Width, "the picker's buttons lie inside it");
                    var grid = Ui.Field<DataGridView>(g, "grdRows");
                    // Every row is written, true only when one of its formatted cells equals a
                    // wanted group name, so the final ticks match aGroups exactly. With Designers
                    // and Checkers, the rows of groups 501 and 502 are ticked.
                    foreach (DataGridViewRow r in grid.Rows)
                        r.Cells["__SELECTED"].Value = r.Cells.Cast<DataGridViewCell>().Any(c => aGroups.Contains(c.FormattedValue as string));
                    Ui.Click(g, "btnOK");
                });
                ((Button)f.Controls.Find("button1", true)[0]).PerformClick();
            }
            // If OK is refused, the form stays open, which lets EmptyAndExistingLoginRefused call
            // FillNew twice on one form.
            Press(f, "btnOk");
        }

        /// <summary>
        /// Clears the selection, then focuses and selects each row whose LOGIN_NAME equals sLogin,
        /// scanning by row index. With no match nothing is selected, which is how the tests check
        /// that a user has left the list.
        /// </summary>
        static void Select(GridView gv, string sLogin)
        {
            gv.ClearSelection();
            for (int i = 0; i < gv.RowCount; i++)
                if (gv.GetDataRow(i)["LOGIN_NAME"].ToString() == sLogin)
                {
                    gv.FocusedRowHandle = i;
                    gv.SelectRow(i);
                }
        }

        [Fact]
        public void AddEditDisableEnableRemove()
        {
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                var gv = Ui.Field<GridView>(f, "gvUserMaster");

                // The new user must get both groups, origin I, and ORIGIN_ID 901, the id seeded
                // for the DSN discipline and its origin row.
                Ui.When<Utilities.frmBasicDetails>(e => FillNew(e, "jdoe", "Designers", "Checkers"));
                Ui.Click(f, "btnNew");
                var u = Ui.Query("SELECT USER_NAME, ORIGIN_CODE, DISPLN_CODE FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'");
                Assert.Equal("John Doe", u.Rows[0]["USER_NAME"]);
                Assert.Equal("I", u.Rows[0]["ORIGIN_CODE"]);
                Assert.Equal(901, System.Convert.ToInt32(Ui.Query("SELECT ORIGIN_ID FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]));
                Assert.Equal(2, Ui.Query("SELECT GROUP_CODE FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'jdoe'").Rows.Count);
                // The added user must show up exactly once in the list.
                Select(gv, "jdoe");
                Assert.Equal(1, gv.SelectedRowsCount);

                Ui.When<Utilities.frmBasicDetails>(e =>
                {
                    F<TextBox>(e, "txtDesg").Text = "Lead Engineer";
                    Press(e, "btnOk");
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("Lead Engineer", Ui.Query("SELECT DESIGNATION FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]);

                // The settings tab of a user added here (no cost, no signature file id) loads and saves; a valid-to
                // date before the valid-from date is refused and the form stays open with the edits.
                Ui.Exec("UPDATE USER_MSTR SET SIGN_FILE_ID = NULL WHERE LOGIN_NAME = 'jdoe'");
                Select(gv, "jdoe");
                Ui.When<Utilities.frmBasicDetails>(e =>
                {
                    // Index 1 is the settings tab, and DoEvents lets it load before its fields are
                    // written.
                    e.tcUserdetails.SelectedIndex = 1;
                    Application.DoEvents();
                    F<TextBox>(e, "txtEmailId").Text = "jdoe@example.com";
                    F<DateTimePicker>(e, "dtpValidFrom").Checked = true;
                    F<DateTimePicker>(e, "dtpvalidTo").Checked = true;
                    // Both dates are checked, with valid-to one day before valid-from. button5
                    // saves the settings tab, and this first save must raise M_4422.
                    F<DateTimePicker>(e, "dtpvalidTo").Value = F<DateTimePicker>(e, "dtpValidFrom").Value.AddDays(-1);
                    Press(e, "button5");
                    Assert.Contains(Ui.Messages, m => m.Contains(WMsg.MsgManager.GetMessage("M_4422")));
                    // Unchecking both dates drops the range, so the second save goes through and
                    // stores the e-mail.
                    F<DateTimePicker>(e, "dtpValidFrom").Checked = false;
                    F<DateTimePicker>(e, "dtpvalidTo").Checked = false;
                    Press(e, "button5");
                    e.Close();
                });
                Ui.Click(f, "btnEdit");
                Assert.Equal("jdoe@example.com", Ui.Query("SELECT EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]);

                // A signature file attached for that user is stored.
                string sSign = System.IO.Path.GetTempFileName();
                Select(gv, "jdoe");
                Ui.When<Utilities.frmBasicDetails>(e =>
                {
                    e.tcUserdetails.SelectedIndex = 1;
                    Application.DoEvents();
                    // The temp file's path goes into the signature path box. Because SIGN_FILE_ID
                    // was set to NULL before the settings edit, a stored id above zero proves this
                    // save attached it.
                    F<TextBox>(e, "txtSP").Text = sSign;
                    Press(e, "button5");
                    e.Close();
                });
                Ui.Click(f, "btnEdit");
                // COALESCE turns a NULL id into 0, so a missing file fails the comparison rather
                // than the conversion.
                Assert.True(System.Convert.ToInt32(Ui.Query("SELECT COALESCE(SIGN_FILE_ID, 0) FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]) > 0, string.Join(" | ", Ui.Messages));
                System.IO.File.Delete(sSign);

                Select(gv, "jdoe");
                // Disabling acts on the selected row and must set USERDISABLED to 1.
                Ui.Click(f, "btnDisableUser");
                Assert.True(1 == System.Convert.ToInt32(Ui.Query("SELECT USERDISABLED FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]), string.Join(" | ", Ui.Messages));

                // The disabled users window has its own grid, which is selected by login before
                // Enable, and the window is then closed so btnShowDisabledUsr returns.
                Ui.When<frmDisabledUsers>(d =>
                {
                    var gvd = Ui.Field<GridView>(d, "gvDisabledUsers");
                    Select(gvd, "jdoe");
                    Assert.Equal(1, gvd.SelectedRowsCount);
                    Ui.Click(d, "tsbEnable");
                    d.Close();
                });
                Ui.Click(f, "btnShowDisabledUsr");
                Assert.True(0 == System.Convert.ToInt32(Ui.Query("SELECT USERDISABLED FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'").Rows[0][0]), string.Join(" | ", Ui.Messages));

                Select(gv, "jdoe");
                // Clearing the messages means a failure shows only what the delete raised.
                Ui.Messages.Clear();
                Ui.Click(f, "btnDeleteUser");
                var d2 = Ui.Query("SELECT IS_DELETED FROM USER_MSTR WHERE LOGIN_NAME = 'jdoe'");
                // The check accepts either a removed row or IS_DELETED set to 1.
                Assert.True(d2.Rows.Count == 0 || System.Convert.ToInt32(d2.Rows[0][0]) == 1, string.Join(" | ", Ui.Messages));
                // After the delete, jdoe can no longer be selected, and the list holds a single
                // row.
                Select(gv, "jdoe");
                Assert.Equal(0, gv.SelectedRowsCount);
                Assert.Equal(1, gv.RowCount);
                f.Close();
            });
        }

        [Fact]
        public void EmptyAndExistingLoginRefused()
        {
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                Ui.When<Utilities.frmBasicDetails>(e =>
                {
                    // Both attempts use one entry form. The empty login raises M_7705, the form
                    // stays open, and the second try with the existing admin login raises M_7876.
                    FillNew(e, "", "Designers");
                    Assert.Contains(Ui.Messages, m => m.Contains(WMsg.MsgManager.GetMessage("M_7705")));
                    Ui.Messages.Clear();
                    FillNew(e, "admin", "Designers");
                    // Trim drops surrounding whitespace from the stored message text so that
                    // Contains still matches the shown box.
                    Assert.Contains(Ui.Messages, m => m.Contains(WMsg.MsgManager.GetMessage("M_7876").Trim()));
                    Assert.True(e.Visible);
                    e.Close();
                });
                Ui.Click(f, "btnNew");
                // Only admin and jroe remain, and group 501 has no member, so neither refused
                // attempt wrote a user or a group link.
                Assert.Equal(2, Ui.Query("SELECT * FROM USER_MSTR").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM USERS_IN_GROUP WHERE GROUP_CODE = 501").Rows.Count);
                f.Close();
            });
        }
        [Fact]
        public void SearchByUserNameFindsTheUser()
        {
            Clean();
            // mtwain joins group 502. ngone is disabled and deleted, also in 502, and carries a
            // Jane name, so both the name search and the group search have a deleted user to leave
            // out.
            Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE, DISPLN_CODE, ORIGIN_ID) VALUES ('mtwain', 'Mark Twain', 'I', 'DSN', 901); " +
                "INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE, USERDISABLED, IS_DELETED) VALUES ('ngone', 'Jane Gone', 'I', 1, 1); " +
                "INSERT INTO USERS_IN_GROUP (GROUP_CODE, IS_PRIMARY, LOGIN_NAME) VALUES (501, 1, 'jroe'), (502, 1, 'mtwain'), (502, 0, 'ngone')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                var tsSearch = Ui.Field<ToolStripComboBox>(f, "tsSearch");
                var tsSearchcryteria = Ui.Field<ToolStripComboBox>(f, "tsSearchcryteria");
                // The search box must sit on the TSUsers tool strip, and the criteria must start
                // on User Name.
                Assert.Same(Ui.Field<ToolStrip>(f, "TSUsers"), tsSearch.Owner);
                Assert.StartsWith("User Name", tsSearchcryteria.Text);
                // Jane matches jroe and the deleted ngone, and only jroe may be listed.
                tsSearch.Text = "Jane";
                Ui.Click(f, "btnSearch");
                var gc = Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gcUserMaster");
                // The list lies inside its panel, so its scroll bars can be reached.
                Assert.True(gc.Right <= gc.Parent.ClientSize.Width && gc.Bottom <= gc.Parent.ClientSize.Height, gc.Bounds + " in " + gc.Parent.ClientSize);
                // The deleted Jane is not listed.
                Assert.Equal("jroe", Assert.Single(((System.Data.DataView)gc.DataSource).Table.Rows.Cast<System.Data.DataRow>())["LOGIN_NAME"]);

                // Edit and Disable User work on the searched list.
                var gv = Ui.Field<GridView>(f, "gvUserMaster");
                Select(gv, "jroe");
                Ui.When<Utilities.frmBasicDetails>(e =>
                {
                    F<TextBox>(e, "txtDesg").Text = "Checker";
                    Press(e, "btnOk");
                });
                Ui.Click(f, "btnEdit");
                // The edit and the disable are made on the list as the search left it.
                Assert.True("Checker".Equals(Ui.Query("SELECT DESIGNATION FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0][0]), string.Join(" | ", Ui.Messages));
                Select(gv, "jroe");
                Ui.Click(f, "btnDisableUser");
                Assert.True(1 == System.Convert.ToInt32(Ui.Query("SELECT USERDISABLED FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0][0]), string.Join(" | ", Ui.Messages));

                // Typing in the User Groups search filters the list.
                tsSearchcryteria.SelectedItem = tsSearchcryteria.Items.Cast<string>().First(s => s.StartsWith("User Groups"));
                Ui.Messages.Clear();
                // Setting the text alone filters the bound view, and it must raise no message.
                tsSearch.Text = "Che";
                Assert.Empty(Ui.Messages);
                // Enumerating the DataView honours its filter, so this reads the filtered rows.
                Assert.Equal(new[] { "mtwain" }, ((System.Data.DataView)gc.DataSource).Cast<System.Data.DataRowView>().Select(r => r["LOGIN_NAME"].ToString()));
                // The Search button lists the group's active members only, without the deleted one.
                Ui.Click(f, "btnSearch");
                // This reads the table behind the view, ignoring any filter, so it shows what the
                // Search button reloaded.
                Assert.Equal(new[] { "mtwain" }, ((System.Data.DataView)gc.DataSource).Table.Rows.Cast<System.Data.DataRow>().Select(r => r["LOGIN_NAME"].ToString()));
                f.Close();
            });
        }

        [Fact]
        public void AdvancedSearchByAnOriginOfTheList()
        {
            Clean();
            // vsmith, of origin V, is the user an Internal search must leave out.
            Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE) VALUES ('vsmith', 'Vic Smith', 'V')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                Ui.Click(f, "tsmAdvancedDown");
                // The origin's editor offers the origins the search compares, plus a blank for any origin.
                var items = Ui.Field<DevExpress.XtraEditors.Repository.RepositoryItemComboBox>(f, "repComboOrigin").Items;
                // The order matters: a blank for any origin comes first, so items[1] is Internal.
                Assert.Equal(new object[] { "", "Internal", "Customer", "Vendor", "Other Unit" }, items.Cast<object>().ToArray());
                // The criterion is written straight into the ORIGIN_CODE row of the search table
                // the criteria grid edits.
                Ui.Field<System.Data.DataTable>(f, "oDtSearchUserDetails").Select("FIELD_NAME = 'ORIGIN_CODE'")[0]["VALUE"] = items[1];
                // Enter in the criteria grid searches.
                f.GetType().GetMethod("gvUserSearchDet_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { null, new KeyEventArgs(Keys.Return) });
                // The result must include jroe, of origin I, and exclude vsmith.
                var rows = ((System.Data.DataView)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gcUserMaster").DataSource).Table.Rows;
                Assert.Contains("jroe", rows.Cast<System.Data.DataRow>().Select(r => r["LOGIN_NAME"].ToString()));
                Assert.DoesNotContain("vsmith", rows.Cast<System.Data.DataRow>().Select(r => r["LOGIN_NAME"].ToString()));
                f.Close();
            });
        }

        /// <summary>A login other than admin, with origin administration on and a custom view field, searches by user name.</summary>
        [Fact]
        public void AdvancedSearchByAnOriginAdministrator()
        {
            Clean();
            // The logged-in name is kept so that finally can restore it, because later tests share
            // Ui.Tools.
            string sLogin = Ui.Tools.LoginName;
            // sClean switches origin-wise user accounts off and deletes the custom characteristic
            // rows with id 901. It runs before the inserts, so leftovers of a failed run do not
            // collide, and again in finally.
            const string sClean = "UPDATE SYS_CONFIG SET ENABLE_ORIGIN_WISE_USER_ACCOUNT = 0; " +
                "DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE CLASS_ID = 901; DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID = 901; " +
                "DELETE FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID = 901; DELETE FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID = 901; DELETE FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 901";
            try
            {
                Ui.Exec(sClean);
                Ui.Exec("UPDATE SYS_CONFIG SET ENABLE_ORIGIN_WISE_USER_ACCOUNT = 1; " +
                    "INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, ORIGIN_CODE, DISPLN_CODE, ORIGIN_ID) VALUES ('jdoe', 'John Doe', 'I', 'DSN', 901); " +
                    "INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (901, 'User details'); " +
                    "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, DATA_TYPE, FIELD_NAME, FIELD_SIZE, LOV_TYPE, TABLE_ID) VALUES (901, 'Badge No.', 1, 'CHAR_1', 20, 0, 1); " +
                    "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CHAR_ID, CLASS_ID, IS_MANDATORY) VALUES (901, 901, 0); " +
                    "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, FIELD_NAME, OBJECT_TYPE) VALUES (901, 'CHAR_1', 20); " +
                    "INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE, OBJ_TYPE_ID, FIELD_OBJECT_TYPE) VALUES (901, 20, 3, 20)");
                // The links and the value column, as the characteristics master makes them.
                typeof(Shared.Tools).GetMethod("ExecuteParameterised", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(Ui.Tools,
                    new object[] { "", frmCustomCharMaster.FieldLinks.Select(q => new System.Collections.Generic.KeyValuePair<string, object[]>(q, new object[0])).ToArray() });
                // Running as jroe makes the list work as a login other than admin, with
                // origin-wise accounts switched on.
                Ui.Tools.LoginName = "jroe";
                Ui.Run(() =>
                {
                    var f = Ui.Open<frmUsersList>();
                    Ui.Click(f, "tsmAdvancedDown");
                    Ui.Field<System.Data.DataTable>(f, "oDtSearchUserDetails").Select("FIELD_NAME = 'USER_NAME'")[0]["VALUE"] = "John";
                    f.GetType().GetMethod("gvUserSearchDet_KeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(f, new object[] { null, new KeyEventArgs(Keys.Return) });
                    var rows = ((System.Data.DataView)Ui.Field<DevExpress.XtraGrid.GridControl>(f, "gcUserMaster").DataSource).Table.Rows;
                    // Only jdoe may match John, with no other row.
                    Assert.Equal(new[] { "jdoe" }, rows.Cast<System.Data.DataRow>().Select(r => r["LOGIN_NAME"].ToString()).ToArray());
                    f.Close();
                });
            }
            finally
            {
                Ui.Tools.LoginName = sLogin;
                Ui.Exec(sClean);
            }
        }

            [Fact]
        public void ResetPasswordAndAssignCalendar()
        {
            Clean();
            Ui.Exec("DELETE FROM CALENDAR_MASTER WHERE CALENDAR_ID = 77; INSERT INTO CALENDAR_MASTER (CALENDAR_ID, CALENDAR_NAME) VALUES (77, 'Five-day week')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                var gv = Ui.Field<GridView>(f, "gvUserMaster");
                Select(gv, "jroe");
                Ui.When<Utilities.frmChangeUserPassword>(p =>
                {
                    // Mismatched new and confirm texts must raise exactly one message and keep the
                    // form open. The second OK, with matching texts, saves.
                    Ui.Field<TextBox>(p, "txtNew").Text = "Secret#1";
                    Ui.Field<TextBox>(p, "txtConfirm").Text = "Secret#2";
                    Press(p, "btnOk");
                    Assert.Single(Ui.Messages);
                    Ui.Field<TextBox>(p, "txtConfirm").Text = "Secret#1";
                    Press(p, "btnOk");
                });
                Ui.Click(f, "tsUpdatepwd");
                // The stored password must be non-empty and differ from the typed text, yet
                // Decrypt_String must return it. NUL characters are removed before comparing.
                var pwd = Ui.Query("SELECT PASSWORD, TEMP_PASSWORD FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0];
                Assert.False(string.IsNullOrEmpty(pwd[0] as string));
                Assert.NotEqual("Secret#1", pwd[0]);
                string sClear = "", sErr = "";
                Shared.Cryptography.Decrypt_String((string)pwd[0], ref sClear, ref sErr);
                Assert.Equal("Secret#1", sClear.Replace("\0", ""));

                Select(gv, "jroe");
                Ui.When<Utilities.frmCalendarUserList>(c =>
                {
                    var grd = (DataGridView)c.Controls.Find("dgvCalendars", true)[0];
                    // The calendar is picked by name in dgvCalendars, and btnSelect assigns it to
                    // the selected user, so CALENDAR_ID must become 77.
                    grd.CurrentCell = grd.Rows.Cast<DataGridViewRow>().First(r => r.Cells["CALENDAR_NAME"].Value.ToString() == "Five-day week").Cells["CALENDAR_NAME"];
                    Press(c, "btnSelect");
                });
                Ui.Click(f, "assignCalendarToolStripMenuItem");
                Assert.Equal(77, System.Convert.ToInt32(Ui.Query("SELECT CALENDAR_ID FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0][0]));
                f.Close();
            });
        }
        /// <summary>
        /// Generates the users template, writes aRows under its headers and imports it; the headers and the rows
        /// the import refused (the error list's table; null when none was shown).
        /// </summary>
        static System.Collections.Generic.List<string> TemplateImported(bool bAllColumns, out System.Data.DataTable oErrors, params string[][] aRows)
        {
            // The file name in the temp folder is fixed, and it is deleted first so that the
            // File.Exists check below proves the generator wrote it.
            string sFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j8UsersTemplate.xlsx");
            if (System.IO.File.Exists(sFile))
                System.IO.File.Delete(sFile);
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                // The generate form gets the path and optAll from bAllColumns. The copy-complete
                // form is closed when it appears.
                Ui.When<WorkBreakdown.frmGenerateTemplate>(g =>
                {
                    ((TextBox)g.Controls.Find("txtPath", true)[0]).Text = sFile;
                    ((RadioButton)g.Controls.Find("optAll", true)[0]).Checked = bAllColumns;
                    Press(g, "btnOk");
                });
                Ui.When<Utilities.frmCopyComplete>(c => c.Close());
                Ui.Click(f, "tsmGenerateTemplate");
                f.Close();
            });
            Assert.True(System.IO.File.Exists(sFile), string.Join(" | ", Ui.Messages));
            System.Collections.Generic.List<string> oHeaders;
            using (var oBook = new ClosedXML.Excel.XLWorkbook(sFile))
            {
                var oSheet = oBook.Worksheets.First();
                // The headers are the used cells of row 1. Data starts at row 2, column 1, with
                // one sheet row per aRows entry, written in the order given.
                oHeaders = oSheet.Row(1).CellsUsed().Select(c => c.GetString()).ToList();
                for (int r = 0; r < aRows.Length; r++)
                    for (int c = 0; c < aRows[r].Length; c++)
                        oSheet.Cell(r + 2, c + 1).Value = aRows[r][c];
                // The first row's internal cost goes to the web API under the new user's LOGIN_ID.
                if (oHeaders.Contains("Internal Cost/Hour"))
                    oSheet.Cell(2, oHeaders.IndexOf("Internal Cost/Hour") + 1).Value = "12.5";
                oBook.Save();
            }
            // oRefused stays null unless frmMessageDetails opens during the import, so a null
            // oErrors means no error list was shown.
            System.Data.DataTable oRefused = null;
            Ui.Run(() =>
            {
                var f = Ui.Open<frmUsersList>();
                // The file dialog handler is registered before tsmExcel opens the dialog, and the
                // error details handler before the import can show them.
                Ui.WhenFileDialog(sFile);
                Ui.When<Utilities.frmMessageDetails>(m => { oRefused = m.oDsDetails.Tables[0]; Press(m, "btnOk"); });
                Ui.Click(f, "tsmExcel");
                f.Close();
            });
            oErrors = oRefused;
            return oHeaders;
        }

        /// <summary>
        /// A row the import accepts, shared by three tests. Its values fill the template columns
        /// from column 1.
        /// </summary>
        static readonly string[] aGoodRow = { "imp.good", "Good Import", "Engineer", "Internal", "DSN", "Designers" };

        [Fact]
        public void ExcelTemplateWrittenAndImported()
        {
            Clean();
            // The login id counter points at jroe's user id: the import must give its user an id of its own.
            Ui.Exec("UPDATE SYS_COUNTERS SET NEXT_LOGIN_ID = (SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME = 'jroe')");
            // bad@login must be refused and listed in the errors, while imp.good must be added.
            var oHeaders = TemplateImported(true, out var oErrors, aGoodRow, new[] { "bad@login", "Bad Row", "Engineer", "Internal", "DSN", "Designers" });
            Assert.Equal("Login Name:*", oHeaders[0]);
            // Without custom properties the template has no columns for them.
            Assert.DoesNotContain(oHeaders, h => h.StartsWith("Custom Property"));
            Assert.True(oErrors != null, string.Join(" | ", Ui.Messages));
            Assert.Contains(oErrors.Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains("bad@login"));
            Assert.Equal(0, Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'bad@login'").Rows.Count);
            var u = Ui.Query("SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME = 'imp.good'");
            Assert.True(1 == u.Rows.Count, string.Join(" | ", Ui.Messages));
            // The new USER_ID belongs to one row only and matches its group link, so the import
            // did not reuse jroe's id.
            Assert.Equal(1, Ui.Query("SELECT * FROM USER_MSTR WHERE USER_ID = " + u.Rows[0][0]).Rows.Count);
            Assert.Equal(u.Rows[0][0], Ui.Query("SELECT USER_ID FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'imp.good'").Rows[0][0]);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("does not exist"));
            // 12.5 is the cost TemplateImported writes into the first data row's Internal
            // Cost/Hour cell.
            Assert.Equal(12.5m, System.Convert.ToDecimal(Ui.Query("SELECT COST_PER_HR FROM USER_MSTR WHERE LOGIN_NAME = 'imp.good'").Rows[0][0]));
        }

        /// <summary>With a custom property of users the template lists it in the two columns the import renames it by.</summary>
        [Fact]
        public void ExcelTemplateWithCustomPropertyImported()
        {
            Clean();
            try
            {
                Ui.Exec("INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (901, 'User details'); " +
                    "INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, DATA_TYPE, FIELD_NAME, FIELD_SIZE, LOV_TYPE) VALUES (901, 'Badge No.', 1, 'CHAR_1', 20, 0); " +
                    "INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CHAR_ID, CLASS_ID, IS_MANDATORY) VALUES (901, 901, 1); " +
                    "INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, FIELD_NAME, OBJECT_TYPE) VALUES (901, 'CHAR_1', 20); " +
                    "INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE, OBJ_TYPE_ID) VALUES (901, 20, 3)");
                // With a mandatory characteristic of users, the headers show Badge No_ beside a
                // Custom Property column, and the good row is still imported.
                var oHeaders = TemplateImported(false, out _, aGoodRow);
                Assert.Contains("Badge No_", oHeaders);
                Assert.Contains("Custom Property", oHeaders);
                Assert.True(1 == Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'imp.good'").Rows.Count, string.Join(" | ", Ui.Messages));
            }
            finally
            {
                // The characteristic rows are deleted in finally so later templates have no custom
                // columns.
                Ui.Exec("DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK WHERE CLASS_ID = 901; DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK WHERE CHAR_ID = 901; " +
                    "DELETE FROM CUSTOM_CLASS_CHAR_MSTR WHERE CHAR_ID = 901; DELETE FROM CUSTOM_CHAR_MSTR WHERE CHAR_ID = 901; DELETE FROM CUSTOM_CLASS_MSTR WHERE CLASS_ID = 901");
            }
        }

        /// <summary>
        /// The import's cost posts send each user once, a user whose stored cost is null gets the new cost, and the
        /// list of refused users shows the refused e-mail address.
        /// </summary>
        [Fact]
        public void CostsPostedOnceAndRefusedMailShown()
        {
            Clean();
            // jroe (LOGIN_ID 901) has no cost; kroe's USER_ID is 901 and its cost 30. Each update of a user is logged.
            Ui.Exec("UPDATE USER_MSTR SET LOGIN_ID = 901, COST_PER_HR = NULL WHERE LOGIN_NAME = 'jroe'; " +
                "INSERT INTO USER_MSTR (USER_ID, LOGIN_ID, LOGIN_NAME, USER_NAME, COST_PER_HR) VALUES (901, 902, 'kroe', 'Kim Roe', 30)");
            // A PostgreSQL rule logs the LOGIN_ID of each updated USER_MSTR row into J_COST_POSTS,
            // so the test can count how often each user was written. Pg runs it unchanged.
            Pg("DROP TABLE IF EXISTS J_COST_POSTS CASCADE; CREATE TABLE J_COST_POSTS (LOGIN_ID integer); " +
                "CREATE RULE J_COST_POSTS AS ON UPDATE TO USER_MSTR DO ALSO INSERT INTO J_COST_POSTS VALUES (NEW.LOGIN_ID)");
            try
            {
                // A cost table of one row, LOGIN_ID 901 with cost 30, is passed straight to
                // UpdateUserCost.
                var oDs = new System.Data.DataSet();
                var t = oDs.Tables.Add();
                t.Columns.Add("LOGIN_ID");
                t.Columns.Add("COST_PER_HR");
                t.Rows.Add("901", "30");
                // An error table with the columns the bulk-add errors form shows, holding one
                // refused address.
                var oErrors = new System.Data.DataSet();
                var e = oErrors.Tables.Add();
                foreach (string c in new[] { "LOGIN_NAME", "EXT_MAIL_ID", "CALENDAR_ID", "ERROR" })
                    e.Columns.Add(c);
                e.Rows.Add("bad.mail", "bad@", "", WMsg.MsgManager.GetMessage("M_1845"));
                Ui.Run(() =>
                {
                    var f = Ui.Open<frmUsersList>();
                    // UpdateUserCost returns 1 and fills jroe's null cost with 30.
                    Assert.Equal(1, f.UpdateUserCost(oDs));
                    Assert.Equal(30m, System.Convert.ToDecimal(Ui.Query("SELECT COST_PER_HR FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0][0]));
                    // A row for LOGIN_ID 902 is added, so AddUserCost receives both rows.
                    t.Rows.Add("902", "40");
                    Assert.Equal(1, f.AddUserCost(oDs));
                    f.Close();
                    var oTools = Ui.Tools;
                    // The errors form is built directly from the error table and an empty second
                    // table. Its e-mail column must be visible and display the refused address.
                    var fErrors = new frmErrorsBulkAddUsers(ref oTools, oErrors, new System.Data.DataTable());
                    fErrors.Show();
                    Application.DoEvents();
                    var gcEmailId = Ui.Field<DevExpress.XtraGrid.Columns.GridColumn>(fErrors, "gcEmailId");
                    Assert.True(gcEmailId.Visible);
                    Assert.Equal("bad@", Ui.Field<GridView>(fErrors, "gVUsers").GetRowCellDisplayText(0, gcEmailId));
                    fErrors.Close();
                });
                // jroe's cost went once by the update and once by the import, kroe's once.
                Assert.Equal(new[] { 901, 901, 902 }, Ui.Query("SELECT LOGIN_ID FROM J_COST_POSTS WHERE LOGIN_ID IN (901, 902) ORDER BY LOGIN_ID")
                    .Rows.Cast<System.Data.DataRow>().Select(r => System.Convert.ToInt32(r[0])));
            }
            finally
            {
                // CASCADE drops the rule together with the table.
                Pg("DROP TABLE J_COST_POSTS CASCADE");
            }
        }

        /// <summary>Runs PostgreSQL SQL as it stands, not through the program's T-SQL translation.</summary>
        static void Pg(string sSql)
        {
            // Each call opens its own connection on the Masters connection string and closes it
            // when done.
            using (var c = new Npgsql.NpgsqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["Masters"].ConnectionString))
            {
                c.Open();
                using (var cmd = new Npgsql.NpgsqlCommand(sSql, c))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>With login by e-mail on, the rows after one that updates a user with an e-mail are still checked, and the update and the new user are saved.</summary>
        [Fact]
        public void ImportUpdatingAUserWithEmailChecksEveryRow()
        {
            Clean();
            // Login by e-mail is switched on for this test only and switched off again in finally.
            Ui.Exec("UPDATE SYS_CONFIG SET ALLOW_LOGIN_WITH_EMAIL = 1");
            try
            {
                // Three rows: jroe with an e-mail in the seventh column updates the existing user,
                // bad@login is refused, and imp.good is new and must still be checked and added.
                var oHeaders = TemplateImported(false, out var oErrors, new[] { "jroe", "Jane Roe", "Engineer", "Internal", "DSN", "Designers", "jroe@example.com" },
                    new[] { "bad@login", "Bad Row", "Engineer", "Internal", "DSN", "Designers" }, aGoodRow);
                // The seventh header is the e-mail column that the first row fills.
                Assert.Equal("Email Id:", oHeaders[6]);
                Assert.True(oErrors != null, string.Join(" | ", Ui.Messages));
                Assert.Contains(oErrors.Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains("bad@login"));
                Assert.Equal(0, Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'bad@login'").Rows.Count);
                // The existing user is updated (the import's question answered Yes) and the new user beside it is added.
                Assert.True("jroe@example.com" == Ui.Query("SELECT EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME = 'jroe'").Rows[0][0].ToString(), string.Join(" | ", Ui.Messages));
                Assert.Equal(1, Ui.Query("SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'imp.good'").Rows.Count);
            }
            finally
            {
                Ui.Exec("UPDATE SYS_CONFIG SET ALLOW_LOGIN_WITH_EMAIL = 0");
            }
        }
    }
}
