/*
 * Works the meeting board list, entry and members dialogs against BOARD_MSTR and
 * BOARD_DEFAULT_USERS, using four users made by Clean. Pickers are answered by PickOne, which sets
 * the current cell, or Tick, which sets every row's __SELECTED cell; each is registered before the
 * button that opens the picker. Members reads the stored links back as login:type so a test can
 * check both who was stored and in which role.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Meeting boards (navigator 68): board with convenor and chairperson, its permanent members and invitees.</summary>
    public class BoardTests
    {
        static void Clean()
        {
            Ui.Reset();
            // Clears boards, their members and the MOM_MUSTER and MOM_MASTER rows, then recreates
            // the four bd.* users; only the convenor and chair are put in group 1.
            Ui.Exec("DELETE FROM BOARD_DEFAULT_USERS; DELETE FROM BOARD_MSTR; DELETE FROM MOM_MUSTER; DELETE FROM MOM_MASTER; " +
                "DELETE FROM USERS_IN_GROUP WHERE LOGIN_NAME LIKE 'bd.%'; DELETE FROM USER_MSTR WHERE LOGIN_NAME LIKE 'bd.%'; " +
                "INSERT INTO USER_MSTR (LOGIN_ID, LOGIN_NAME, USER_NAME) VALUES (9101, 'bd.conv', 'Convenor One'), (9102, 'bd.chair', 'Chair One'), " +
                "(9103, 'bd.mem', 'Member One'), (9104, 'bd.inv', 'Invitee One'); " +
                "INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME) VALUES (1, 'bd.conv'), (1, 'bd.chair')");
        }

        /// <summary>Picks one user in the single-choice user picker.</summary>
        static void PickOne(string sLogin)
        {
            Ui.When<Search.frmSearchList>(p =>
            {
                var g = Ui.Field<DataGridView>(p, "grdRows");
                // Chooses by current cell on the row whose LOGIN_NAME matches; First fails the
                // test if that login is not offered.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["LOGIN_NAME"].Value == sLogin).Cells["USER_NAME"];
                Ui.Click(p, "btnOK");
            });
        }

        /// <summary>Sets the ticks of the multi-choice user picker: the logins given ticked, the others not.</summary>
        static void Tick(params string[] aLogins)
        {
            Ui.When<Search.frmSearchList>(p =>
            {
                // Every row is set, so Tick with no logins unticks all, which is how the invitee
                // is removed later.
                foreach (DataGridViewRow r in Ui.Field<DataGridView>(p, "grdRows").Rows)
                    r.Cells["__SELECTED"].Value = aLogins.Contains((string)r.Cells["LOGIN_NAME"].Value);
                Ui.Click(p, "btnOK");
            });
        }

        /// <summary>
        /// Rows sorted by login and joined with commas, for example "bd.inv:1,bd.mem:0"; the
        /// Contains checks below are substring checks on this string.
        /// </summary>
        static string Members() => string.Join(",", Ui.Query("SELECT LOGIN_NAME || ':' || USER_TYPE FROM BOARD_DEFAULT_USERS WHERE BOARD_CODE = 'B1' ORDER BY LOGIN_NAME").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));

        [Fact]
        public void AddMembersRemove()
        {
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmBoardMasterList>();
                var tree = Ui.Field<TreeList>(f, "xtlBoardMasterList");
                Ui.When<frmBoardMasterEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "B1";
                    Ui.Field<TextBox>(e, "txtName").Text = "Design review board";
                    PickOne("bd.conv");
                    Ui.Click(e, "btnSelectConvenor");
                    PickOne("bd.chair");
                    Ui.Click(e, "btnSelectChairperson");
                    Ui.Click(e, "btnOK");
                });
                Ui.Click(f, "btnAdd");
                var b = Ui.Query("SELECT DESCRIPTION, CONVENOR, CHAIRMAN FROM BOARD_MSTR WHERE BOARD_CODE = 'B1'").Rows[0];
                Assert.Equal("Design review board", b[0]);
                Assert.Equal("bd.conv", b[1]);
                Assert.Equal("bd.chair", b[2]);
                Assert.Equal(1, tree.Nodes.Count);

                // Permanent member and invitee added, then the invitee removed again.
                tree.FocusedNode = tree.Nodes[0];
                // Permanent members are stored with USER_TYPE 0 and invitees with 1, as the checks
                // after the update show.
                Ui.When<frmBoardUsers>(u =>
                {
                    Tick("bd.mem");
                    Ui.Click(u, "btnPermenent");
                    Tick("bd.inv");
                    Ui.Click(u, "btnInvitees");
                    Ui.Click(u, "btnUpdate");
                    // Closes the dialog only if Update left it open.
                    if (u.Visible) u.Close();
                });
                Ui.Click(f, "tsbResourceList");
                Assert.Contains("bd.mem:0", Members());
                Assert.Contains("bd.inv:1", Members());

                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmBoardUsers>(u =>
                {
                    // Saving with no invitee ticked drops bd.inv while the permanent member bd.mem
                    // stays.
                    Tick();
                    Ui.Click(u, "btnInvitees");
                    Ui.Click(u, "btnUpdate");
                    if (u.Visible) u.Close();
                });
                Ui.Click(f, "tsbResourceList");
                Assert.DoesNotContain("bd.inv", Members());
                Assert.Contains("bd.mem:0", Members());

                // A stored member of type 3 survives a save of the members and an edit of the board.
                Ui.Exec("INSERT INTO BOARD_DEFAULT_USERS (BOARD_DEF_UR_ID, BOARD_CODE, LOGIN_NAME, USER_TYPE) VALUES (9105, 'B1', 'bd.inv', 3)");
                // A type-3 row written straight to the table must survive both a members save and
                // a Properties save, checked by its :3 suffix.
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmBoardUsers>(u =>
                {
                    Ui.Click(u, "btnUpdate");
                    if (u.Visible) u.Close();
                });
                Ui.Click(f, "tsbResourceList");
                Assert.Contains("bd.inv:3", Members());
                tree.FocusedNode = tree.Nodes[0];
                Ui.When<frmBoardMasterEntry>(e => Ui.Click(e, "btnOK"));
                Ui.Click(f, "btnProperties");
                Assert.Contains("bd.inv:3", Members());

                tree.FocusedNode = tree.Nodes[0];
                Ui.Answers.Enqueue("Yes");
                Ui.Click(f, "btnRemove");
                // The messages are joined into the failure text so a refused remove shows why.
                Assert.True(0 == Ui.Query("SELECT * FROM BOARD_MSTR").Rows.Count, string.Join(" | ", Ui.Messages));
                f.Close();
            });
        }

        [Fact]
        public void EmptyFieldsWarned()
        {
            Clean();
            Ui.Run(() =>
            {
                var f = Ui.Open<frmBoardMasterList>();
                Ui.When<frmBoardMasterEntry>(e =>
                {
                    // Each OK reports one empty field, in the order code, convenor, chairperson,
                    // then name, so the name is checked last; the four messages are asserted in
                    // that order below.
                    Ui.Click(e, "btnOK");
                    Ui.Field<TextBox>(e, "txtCode").Text = "B2";
                    Ui.Click(e, "btnOK");
                    PickOne("bd.conv");
                    Ui.Click(e, "btnSelectConvenor");
                    Ui.Click(e, "btnOK");
                    PickOne("bd.chair");
                    Ui.Click(e, "btnSelectChairperson");
                    Ui.Click(e, "btnOK");
                    e.Close();
                });
                Ui.Click(f, "btnAdd");
                Assert.Equal(new[] { "Please enter the board code.", "Please enter the convenor.", "Please enter the chairperson.", "Please enter the board name." },
                    Ui.Messages.ToArray());
                Assert.Equal(0, Ui.Query("SELECT * FROM BOARD_MSTR").Rows.Count);
                f.Close();
            });
        }
    }
}
