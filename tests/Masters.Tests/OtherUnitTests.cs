using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Other units (navigator 69) and the origin mail server settings with the test mail.</summary>
    public class OtherUnitTests
    {
        static void Clean()
        {
            Ui.Exec("DELETE FROM USER_MSTR WHERE ORIGIN_CODE = 'O'; DELETE FROM MAIL_CONFIG_DTLS; DELETE FROM OTHUNIT_HDR_MSTR; DELETE FROM ORIGIN WHERE ORIGIN = 2");
        }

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
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmOtherUnitMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlOUM");
                Ui.When<frmOtherUnitEntry>(e => { Fill(e, "", "Site office"); e.Close(); });
                Ui.Click(f, "btnAdd");
                Assert.Contains("Please enter the other unit code.", Ui.Messages);
                Ui.When<frmOtherUnitEntry>(e => Fill(e, "OU1", "Site office"));
                Ui.Click(f, "btnAdd");
                Assert.Equal("Site office", Ui.Query("SELECT OTHER_UNIT_NAME FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = 'OU1'").Rows[0][0]);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmOtherUnitEntry>(e => Fill(e, null, "Site office 2"));
                Ui.Click(f, "btnProperties");
                Assert.Equal("Site office 2", Ui.Query("SELECT OTHER_UNIT_NAME FROM OTHUNIT_HDR_MSTR WHERE OTHER_UNIT_CODE = 'OU1'").Rows[0][0]);

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmOtherUnitContact>(c =>
                {
                    Ui.When<Utilities.frmBasicDetails>(b =>
                    {
                        Ui.Field<TextBox>(b, "txtLoginName").Text = "ou.ann";
                        Ui.Field<TextBox>(b, "txtUserName").Text = "Ann";
                        Ui.Click(b, "btnOK");
                    });
                    Ui.Click(c, "btnAdd");
                    Assert.Equal(1, Ui.Field<TreeList>(c, "xtlOUMC").Nodes.Count);
                    c.Close();
                });
                Ui.Click(f, "toolStripMenuItem1");
                Assert.Equal(1, Ui.Query("SELECT * FROM USER_MSTR WHERE DISPLN_CODE = 'OU1' AND ORIGIN_CODE = 'O'").Rows.Count);

                var tools = Ui.Tools;
                var m = new frmMailConfigurationDetails(ref tools, 2, "OU1");
                m.Show();
                Ui.Field<TextBox>(m, "txtSMTP_Server").Text = "smtp.example.org";
                Ui.Messages.Clear();
                Ui.Click(m, "btnSMTP_Save");
                Assert.Contains("Please enter the SMTP server and port.", Ui.Messages);
                Ui.Field<TextBox>(m, "txtSMTP_Port").Text = "25";
                Ui.Field<TextBox>(m, "txtSMTP_EmailAddress").Text = "office@example.org";
                Ui.Field<TextBox>(m, "txtServer_Password").Text = "secret";
                Ui.When<frmTestMailSetting>(t =>
                {
                    Ui.Messages.Clear();
                    Ui.Click(t, "btnTestMail");
                    Assert.Contains(Ui.Messages, s => s.Contains("license key"));
                    t.Close();
                });
                Ui.Click(m, "btnTestMail");
                Ui.Field<ComboBox>(m, "cmbMailServerType").SelectedIndex = 0;
                Ui.Click(m, "btnSMTP_Save");
                var row = Ui.Query("SELECT SMTP_SERVER_NAME, EMAIL_PASSWORD FROM MAIL_CONFIG_DTLS WHERE ORIGIN_CODE = 'OU1'").Rows[0];
                Assert.Equal("smtp.example.org", row[0]);
                Assert.NotEqual("secret", row[1]);

                Ui.Exec("DELETE FROM USER_MSTR WHERE LOGIN_NAME = 'ou.ann'");
                tree.FocusedNode = tree.Nodes[0];
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                Assert.Equal(0, Ui.Query("SELECT * FROM OTHUNIT_HDR_MSTR").Rows.Count);
                Assert.Equal(0, Ui.Query("SELECT * FROM MAIL_CONFIG_DTLS").Rows.Count);
                f.Close();
            });
        }
    }
}
