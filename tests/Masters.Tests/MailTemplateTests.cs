/*
 * Checks the mail template list and how a template is chosen for an operation of a transmittal
 * type. Templates seeds rows 911 and 912 with categories 0 and 7. The first test expects New, Edit
 * and Delete to answer only with a message, and a search by code to narrow the grid. The second
 * picks template 911 for operation 1 while adding a transmittal type, then reads the saved link
 * back through a join.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Mail templates: listed and searched (changes are made in the web); templates chosen for a transmittal type's operations.</summary>
    public class MailTemplateTests
    {
        const string Templates = "DELETE FROM TRANS_MAIL_TMPL_MSTR; "
            + "INSERT INTO TRANS_MAIL_TMPL_MSTR (TRANS_MAIL_TMPL_ID, CODE, DESCRIPTION, SUBJECT, HEADER_MESSGE, CATEGORY) VALUES "
            + "(911, 'TRREL', 'Transmittal release mail', 'Transmittal <<TRANS_NO>>', 'Please find the documents.', 0), "
            + "(912, 'MOMREL2', 'Minutes mail', 'Minutes', 'Minutes attached.', 7)";

        [Fact]
        public void ListedAndSearched()
        {
            Ui.Reset();
            Ui.Exec(Templates);
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransMailTmpl>();
                var view = Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvMailTemplate");
                // At least two rows are expected; the check allows for more than the two seeded
                // templates.
                Assert.True(view.RowCount >= 2);
                Ui.Click(f, "btnNew");
                Ui.Click(f, "btnEdit");
                Ui.Click(f, "btnDeleteTemplate");
                // Each of the three buttons adds the same message and nothing else, so exactly
                // three copies are counted.
                Assert.Equal(3, Ui.Messages.Count(m => m == "Facility available in web"));
                Ui.Field<ToolStripComboBox>(f, "cmbsearch").Text = "CODE";
                // "MOMREL" finds code MOMREL2 but not TRREL, so a partial code is enough for the
                // CODE search; one row remains.
                Ui.Field<ToolStripComboBox>(f, "cmblookfor").Text = "MOMREL";
                Ui.Click(f, "btsearch");
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Minutes mail", view.GetDataRow(0)["DESCRIPTION"]);
                f.Close();
            });
        }

        [Fact]
        public void TemplateChosenForTransmittalOperation()
        {
            Ui.Reset();
            Ui.Exec(Templates + "; DELETE FROM TRANSMITTAL_TYPE_MSTR; DELETE FROM TYPE_MAIL_TEMP_DTLS");
            Ui.Run(() =>
            {
                var f = Ui.Open<frmTransmittalTypeList>();
                Ui.When<frmTransmittalTypeEntry>(e =>
                {
                    Ui.Field<TextBox>(e, "txtCode").Text = "TT3";
                    Ui.Field<TextBox>(e, "txtDes").Text = "With mail";
                    Ui.When<frmMailTemplateConfiguration>(c =>
                    {
                        var rows = (DataTable)Ui.Field<DevExpress.XtraGrid.GridControl>(c, "grdMailTemplate").DataSource;
                        // The configuration grid lists three operation rows. Only OPERATION_ID 1
                        // is given a template, named by its description.
                        Assert.Equal(3, rows.Rows.Count);
                        rows.Select("OPERATION_ID = 1")[0]["MAIL_TEMPLATE"] = "Transmittal release mail";
                        Ui.Click(c, "btnOk");
                    });
                    // The link's click handler is private, so it is invoked by reflection, with
                    // null sender and arguments, to open the configuration form.
                    e.GetType().GetMethod("lnkMailConfig_LinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(e, new object[] { null, null });
                    Ui.Click(e, "btnOk");
                });
                Ui.Click(f, "btnAdd");
                var r = Ui.Query("SELECT D.OPERATION_ID, D.MAIL_TMPL_ID FROM TYPE_MAIL_TEMP_DTLS D JOIN TRANSMITTAL_TYPE_MSTR T ON T.TRANS_TYPE_ID = D.TRANS_TYPE_ID WHERE T.TRANS_CODE = 'TT3'");
                Assert.Equal(1, r.Rows.Count);
                // Only the chosen operation is saved, mapped to template 911, whose description
                // was picked.
                Assert.Equal(911, r.Rows[0]["MAIL_TMPL_ID"]);
                f.Close();
            });
        }
    }
}
