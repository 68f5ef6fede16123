/*
 * Exercises the settings forms end to end. Each Fact prepares rows with SQL, drives forms inside
 * Ui.Run, then reads the saved columns back. Scalar returns one value, usually several columns
 * joined with ||, so one comparison checks them all. Handler calls a private event handler by name
 * for links the test does not click. AddUsers gives two enabled users the same mobile number and
 * mail address, the state in which login by either must be refused. Several Facts reopen the form
 * in a second Ui.Run to show that what was saved is also loaded back.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>General settings, default views, messages to users, common mail account.</summary>
    public class SettingsTests
    {
        static string Scalar(string sSql)
        {
            var t = Ui.Query(sSql);
            // No rows gives null, while a database NULL in the first cell gives an empty string,
            // since DBNull converts to "".
            return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString();
        }

        static void Handler(object o, string sMethod)
        {
            // The handler gets the object itself as sender and null event arguments, so only
            // handlers that ignore e can be driven this way. A misspelt name makes GetMethod
            // return null and the call throw. DoEvents then lets work the handler posted to the
            // message loop run.
            o.GetType().GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { o, null });
            Application.DoEvents();
        }

        static void AddUsers()
        {
            Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('u1', 'u2')");
            Ui.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, MOBILE, EXT_MAIL_ID, USERDISABLED) VALUES ('u1', 'User One', '5550100', 'same@example.com', 0), ('u2', 'User Two', '5550100', 'same@example.com', 0)");
        }

        [Fact]
        public void GeneralSettingsSavedAndKeptWithTheirDialogs()
        {
            Ui.Reset();
            // The calendar gets a fixed id so the saved CALENDAR_ID can be compared with 901, and
            // the reloaded page can be checked for its name.
            Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('u1', 'u2')");
            Ui.Exec("DELETE FROM CALENDAR_MASTER WHERE CALENDAR_ID = 901");
            Ui.Exec("INSERT INTO CALENDAR_MASTER (CALENDAR_ID, CALENDAR_NAME, HOURS_DAY) VALUES (901, 'Five day week', 8)");
            // Emptying PASSWORD_POLICY leaves the saved policy as the only row for the later
            // MIN_LENGTH query.
            Ui.Exec("DELETE FROM PASSWORD_POLICY");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSettings>();
                var g = Ui.Field<frmGeneralSettings>(f, "oGeneral");
                Ui.When<frmOrganization>(o => { Ui.Field<TextBox>(o, "txtName").Text = "Acme Works"; Ui.Click(o, "btnOk"); });
                Ui.Click(g, "btnConfigureOrganaization");
                Ui.When<Utilities.frmCalendarUserList>(c => Ui.Click(c, "btnSelect"));
                Ui.Click(g, "btnConfigureOrganaizationCalendar");
                Ui.When<frmProjBehavior>(p => { Ui.Field<RadioButton>(p, "rdoBtnDeny").Checked = true; Ui.Click(p, "btnOk"); });
                // button1 opens the project security behaviour dialog, as the frmProjBehavior
                // steps set up just before it and the Deny check after it show.
                Ui.Click(g, "button1");
                Assert.Equal("Deny", Ui.Field<TextBox>(g, "txtProjSecBehavior").Text);
                Ui.When<frmConfigureAuthentication>(a => { Ui.Field<RadioButton>(a, "rdoBtnOnlyWindows").Checked = true; Ui.Click(a, "btnOk"); });
                Ui.Click(g, "btnAuthentication");
                // The authentication dialog's choice is kept on the page as an integer field and
                // compared with the enum's value.
                Assert.Equal((int)WSecurity.eAuthenticationType.OnlyWindows, Ui.Field<int>(g, "iAuthenticationValue"));
                // The page sits at the tab's corner and fits it.
                Assert.Equal(0, g.Left);
                Assert.True(g.Right <= g.Parent.ClientSize.Width && g.Bottom <= g.Parent.ClientSize.Height);
                Ui.When<frmPasswordPolicy>(p =>
                {
                    var n = Ui.Field<NumericUpDown[]>(p, "aNumbers");
                    // This first OK must raise exactly one message. The saved row later shows the
                    // values from the second OK.
                    n[0].Value = 2; n[1].Value = 3;
                    Ui.Click(p, "btnOk");
                    Assert.Single(Ui.Messages);
                    // Numbers typed into the boxes are taken.
                    n[0].Text = "8"; n[4].Text = "90";
                    Ui.Click(p, "btnOk");
                });
                // The password policy link is driven through its handler, and the
                // frmPasswordPolicy steps above were set up first so they run when that dialog
                // opens.
                Handler(g, "lnkPasswordConfigure_LinkClicked");
                Ui.Field<TextBox>(g, "txtCurrencySymbol").Text = "EUR";
                Ui.Field<NumericUpDown>(g, "nudNoResentOrders").Value = 7;
                Ui.Field<CheckBox>(g, "chkErrLog").Checked = true;
                Ui.Click(f, "btnOk");
                // OK must hide the settings form once every page has saved.
                Assert.False(f.Visible);
            });
            // The joined string holds organisation name, calendar id, currency symbol,
            // opened-project count, error-log flag and project security behaviour, in that order;
            // the checked error log is stored as 1.
            Assert.Equal("Acme Works|901|EUR|7|1|2", Scalar("SELECT ORGANISATION_NAME || '|' || CALENDAR_ID || '|' || CURRENCY_SYMBOL || '|' || NUMBER_OF_OPENED_PROJECTS || '|' || ENABLE_ERR_LOG || '|' || PROJECT_SEC_BEHAVIOR FROM SYS_CONFIG"));
            Assert.Equal("8|3|90", Scalar("SELECT MIN_LENGTH || '|' || MIN_UPPER_CASE || '|' || EXPIRY_DAYS FROM PASSWORD_POLICY"));
            Ui.Run(() =>
            {
                // A fresh settings form proves the values are loaded from the database, with the
                // calendar shown by its name although only its id was saved.
                var g = Ui.Field<frmGeneralSettings>(Ui.Open<frmSettings>(), "oGeneral");
                Assert.Equal("Acme Works", Ui.Field<TextBox>(g, "txtOrganisationName").Text);
                Assert.Equal("Five day week", Ui.Field<TextBox>(g, "txtOrganisationCalendar").Text);
                Assert.Equal("EUR", Ui.Field<TextBox>(g, "txtCurrencySymbol").Text);
                Assert.Equal(7, Ui.Field<NumericUpDown>(g, "nudNoResentOrders").Value);
                Assert.True(Ui.Field<CheckBox>(g, "chkErrLog").Checked);
                Assert.Equal("Deny", Ui.Field<TextBox>(g, "txtProjSecBehavior").Text);
            });
        }

        [Fact]
        public void LoginByMobileOrMailRefusedWhileTwoUsersShareOne()
        {
            Ui.Reset();
            AddUsers();
            Ui.Run(() =>
            {
                var g = Ui.Field<frmGeneralSettings>(Ui.Open<frmSettings>(), "oGeneral");
                // sShown is filled inside the message handler, so it is declared before the check
                // box change that raises the message.
                string sShown = null;
                Ui.When<Utilities.frmMessageDetails>(m => { sShown = m.sShowMessage; Ui.Click(m, "btnOk"); });
                var chkMobile = Ui.Field<CheckBox>(g, "chkAllowLoginUsingMobileNumber");
                chkMobile.CheckState = CheckState.Checked;
                // Checking the box is undone at once because u1 and u2 share a mobile number, and
                // the message names that kind of login.
                Assert.False(chkMobile.Checked);
                Assert.Contains("mobile number", sShown);

                DataTable oListed = null;
                // This time the message's Details button is pressed, and the user details form it
                // opens is read before it is closed.
                Ui.When<Utilities.frmMessageDetails>(m => Ui.Click(m, "btnDetails"));
                Ui.When<frmUserDetails>(d => { oListed = ((DataView)Ui.Field<DataGridView>(d, "dgvUsers").DataSource).ToTable(); d.Close(); });
                var chkMail = Ui.Field<CheckBox>(g, "chkAllowLoginUsingEmailAddress");
                chkMail.CheckState = CheckState.Checked;
                Assert.False(chkMail.Checked);
                // Exactly the two users sharing the mail address are listed.
                Assert.Equal(2, oListed.Rows.Count);
            });
            Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME IN ('u1', 'u2')");
        }

        [Fact]
        public void GenealogyViewRebuildsTheDisplayStrings()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM GENEALOGY WHERE GENO_KEY IN (9001, 9002)");
            Ui.Exec("DELETE FROM GENEALOGY_VIEW_SETTINGS");
            // Two levels: 9002 (Area, code A) under root 9001 (Plant, code P1), enough to show
            // both the order and the separator of the path.
            Ui.Exec("INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION) VALUES (9001, NULL, 0, 0, 'P1', 'Plant'), (9002, 9001, 0, 1, 'A', 'Area')");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmGenealogyViewSettings>();
                // Index 3 with child-to-parent order gives, for 9002, the path "Area - A\Plant -
                // P1" (description, dash, code, child first) and the level string "Area - A".
                Ui.Field<ComboBox>(f, "cmbDocuments").SelectedIndex = 3;
                Ui.Field<RadioButton>(f, "rdoChildToParent").Checked = true;
                Ui.Click(f, "btnApply");
                f.Close();
            });
            Assert.Equal("Area - A\\Plant - P1|Area - A", Scalar("SELECT GENEALOGY_STRING || '|' || LVL_CODE_DISP_STRING FROM GENEALOGY WHERE GENO_KEY = 9002"));
            // The settings row for object 0 keeps the combo index as VIEW_TYPE and stores 1 as
            // GEN_STR_DISP_PATTERN after child-to-parent was chosen.
            Assert.Equal("3|1", Scalar("SELECT VIEW_TYPE || '|' || GEN_STR_DISP_PATTERN FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = 0"));
            Ui.Run(() =>
            {
                var f = Ui.Open<frmGenealogyViewSettings>();
                // Reopening shows index 3 again, read back from that row.
                Assert.Equal(3, Ui.Field<ComboBox>(f, "cmbDocuments").SelectedIndex);
                Ui.Field<ComboBox>(f, "cmbDocuments").SelectedIndex = 1;
                Ui.Field<RadioButton>(f, "rdoParentToChild").Checked = true;
                Ui.Click(f, "btnApply");
                f.Close();
            });
            // Index 1 with parent-to-child order gives descriptions only, root first: "Plant\Area"
            // for the path and "Area" for the level string.
            Assert.Equal("Plant\\Area|Area", Scalar("SELECT GENEALOGY_STRING || '|' || LVL_CODE_DISP_STRING FROM GENEALOGY WHERE GENO_KEY = 9002"));
            Ui.Exec("DELETE FROM GENEALOGY WHERE GENO_KEY IN (9001, 9002)");
        }

        [Fact]
        public void GenealogyViewsReadPerObjectAndTransmittalReportKept()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM GENEALOGY_VIEW_SETTINGS");
            // Each object gets a different view type (0, 1, 3, 2), so a combo that read another
            // object's row would show a wrong index.
            Ui.Exec("INSERT INTO GENEALOGY_VIEW_SETTINGS (OBJECT, VIEW_TYPE, GEN_STR_DISP_PATTERN) VALUES (1, 0, 0), (2, 1, 0), (10, 3, 0), (0, 2, 0)");
            Ui.Exec("UPDATE CONFIG_TRANSMITTAL SET TRANS_RPT_REQ = 1");
            Ui.Run(() =>
            {
                var v = Ui.Open<frmGenealogyViewSettings>();
                // Object 0's type 2 must show in cmbDocuments and object 10's type 3 in cmbTasks.
                Assert.Equal(2, Ui.Field<ComboBox>(v, "cmbDocuments").SelectedIndex);
                Assert.Equal(3, Ui.Field<ComboBox>(v, "cmbTasks").SelectedIndex);
                Assert.Equal(0, Ui.Field<ComboBox>(v, "cmbProjects").SelectedIndex);
                v.Close();
                var f = Ui.Open<frmSettings>();
                Assert.True(Ui.Field<CheckBox>(Ui.Field<frmGeneralSettings>(f, "oGeneral"), "chkIsTransRptReq").Checked);
                // Pressing OK with the flag already set must write it back as 1, not clear it.
                Ui.Click(f, "btnOk");
            });
            Assert.Equal("1", Scalar("SELECT TRANS_RPT_REQ FROM CONFIG_TRANSMITTAL"));
            // The flag is set back to 0 and the view rows removed after the check.
            Ui.Exec("DELETE FROM GENEALOGY_VIEW_SETTINGS; UPDATE CONFIG_TRANSMITTAL SET TRANS_RPT_REQ = 0");
        }

        [Fact]
        public void DefaultTaskViewGivenToTheUsers()
        {
            Ui.Reset();
            AddUsers();
            Ui.Exec("DELETE FROM WS_VIEWS WHERE VIEW_ID = 901");
            Ui.Exec("DELETE FROM WS_USER_DEFAULT_VIEWS");
            Ui.Exec("INSERT INTO WS_VIEWS (VIEW_ID, VIEW_NAME, FILE_ID, TYPE, IS_PUBLIC) VALUES (901, 'Open tasks', 77, 1, 1)");
            // u2 already has a type 1 default with file 12, while u1 has none.
            Ui.Exec("INSERT INTO WS_USER_DEFAULT_VIEWS (LOGIN_NAME, FILE_ID, TYPE) VALUES ('u2', 12, 1)");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmSettings>();
                var v = Ui.Field<frmViewsSettings>(f, "oViews");
                // SelectedValue 901 picks the view by its id. Saving should store that id and give
                // its FILE_ID 77 to users who lack a default.
                Ui.Field<ComboBox>(v, "cmbTasks").SelectedValue = 901;
                Ui.Click(f, "btnOk");
            });
            Assert.Equal("901", Scalar("SELECT VW_TASK FROM CONFIG_WS"));
            Assert.Equal("77", Scalar("SELECT FILE_ID FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = 'u1' AND TYPE = 1"));
            // u2's existing default is left as it was, so the view is given only to users without
            // one.
            Assert.Equal("12", Scalar("SELECT FILE_ID FROM WS_USER_DEFAULT_VIEWS WHERE LOGIN_NAME = 'u2' AND TYPE = 1"));
            Ui.Run(() =>
            {
                var v = Ui.Field<frmViewsSettings>(Ui.Open<frmSettings>(), "oViews");
                Assert.Equal("Open tasks", Ui.Field<ComboBox>(v, "cmbTasks").Text);
            });
        }

        [Fact]
        public void MessageQueuedForTwoPickedUsers()
        {
            Ui.Reset();
            AddUsers();
            // Emptying MESSAGE_QUEUE limits the final query to this Fact's rows.
            Ui.Exec("DELETE FROM MESSAGE_QUEUE");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmMessageToUserSettings>();
                Ui.Field<TextBox>(f, "txtSubject").Text = "Shutdown";
                Ui.Field<TextBox>(f, "txtMessage").Text = "The server stops at six.";
                Ui.Click(f, "btnSend");
                // Sending before any users are picked must raise exactly one message.
                Assert.Single(Ui.Messages);
                Ui.When<Search.frmSearchList>(p =>
                {
                    // Only u1 and u2 are marked in the list's __SELECTED column before OK returns
                    // the pick.
                    var t = Ui.Field<DataTable>(p, "oDtRows");
                    foreach (DataRow r in t.Rows)
                        if (r["LOGIN_NAME"].ToString() == "u1" || r["LOGIN_NAME"].ToString() == "u2")
                            r["__SELECTED"] = true;
                    Ui.Click(p, "btnOK");
                });
                Ui.Click(f, "btnCustMsgUsers");
                Ui.Field<TextBox>(f, "txtSubject").Text = "";
                // An empty subject raises a second message. Only the third send, with the subject
                // restored, is expected to queue rows.
                Ui.Click(f, "btnSend");
                Assert.Equal(2, Ui.Messages.Count);
                Ui.Field<TextBox>(f, "txtSubject").Text = "Shutdown";
                Ui.Click(f, "btnSend");
            });
            // string_agg ordered by login yields "u1,u2" whatever order the rows were written in.
            Assert.Equal("u1,u2", Scalar("SELECT string_agg(LOGIN_NAME, ',' ORDER BY LOGIN_NAME) FROM MESSAGE_QUEUE WHERE SUBJECT = 'Shutdown' AND DISPLAY_MODE = 0"));
        }

        [Fact]
        public void CommonMailAccountTestMailQueuedAndEmptyAddressWarned()
        {
            Ui.Reset();
            Ui.Exec("DELETE FROM MAIL_OUTBOX_RECIPIENTS");
            Ui.Exec("DELETE FROM MAIL_OUTBOX");
            Ui.Run(() =>
            {
                // Started on its own, as the program starts a form by name: no view name in its mail address.
                var f = Ui.Open<frmCommonMailConfig>();
                Assert.Equal("", Ui.Field<TextBox>(f, "txtEmailId").Text);
                Ui.Click(f, "btnOk");
                Ui.Click(f, "btnTestMail");
                // OK and Test mail with no address each warn once, and both warnings name the
                // email address.
                Assert.Equal(2, Ui.Messages.Count);
                Assert.All(Ui.Messages, m => Assert.Contains("email address", m));
                Ui.Field<TextBox>(f, "txtEmailId").Text = "office@example.com";
                Ui.Field<TextBox>(f, "txtPassword").Text = "s3cret";
                Ui.Click(f, "btnTestMail");
                // The third message, from the test mail with an address and password set, reports
                // the mail as queued.
                Assert.Contains("queued", Ui.Messages[2]);
                Ui.Click(f, "btnOk");
                Assert.Equal("office@example.com", f.EmailId);
                string sClear = "", sMsg = "";
                // The Password property holds the encrypted form. Decrypt_String returns 1 here
                // and puts the typed password in sClear.
                Assert.Equal(1, Shared.Cryptography.Decrypt_String(f.Password, ref sClear, ref sMsg));
                Assert.Equal("s3cret", sClear);
            });
            var t = Ui.Query("SELECT M.FROM_EMAIL_ID, M.FROM_EMAIL_PWD, R.EXTERNAL_MAIL_ID FROM MAIL_OUTBOX M JOIN MAIL_OUTBOX_RECIPIENTS R ON R.MAIL_ID = M.MAIL_ID");
            // Exactly one mail was queued, addressed to the configured account itself, with its
            // password stored encrypted as in the form.
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("office@example.com", t.Rows[0]["EXTERNAL_MAIL_ID"].ToString());
            string sPwd = "", sErr = "";
            Shared.Cryptography.Decrypt_String(t.Rows[0]["FROM_EMAIL_PWD"].ToString(), ref sPwd, ref sErr);
            Assert.Equal("s3cret", sPwd);
        }
    }
}
