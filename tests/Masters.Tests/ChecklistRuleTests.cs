/*
 * Drives the rules-and-triggers form of checklist CL1 (ID 9200), which WithRules opens from the
 * checklist tree and closes after the test's action. Each Ui.Run opens a fresh form, so a later
 * run sees only what an earlier one saved. Helpers create a rule, focus the first rule, add the
 * first property as a criterion, and press the mouse on a criterion cell to get the editor it
 * opens. The tests cover a trigger rule with stage and document number criteria, later edits of
 * its value, operator and name, and its deletion. They also check that a date keeps its afternoon
 * time and that an error list names the rule, and that duplicate serial numbers and rule names are
 * refused.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Xunit;

namespace Masters.Tests
{
    /// <summary>Rules and triggers of a checklist (Checklists → Rules and Triggers).</summary>
    public class ChecklistRuleTests
    {
        static void Clean()
        {
            // Clears every checklist and rule table and leaves only the root checklist CL1.
            Ui.Exec("DELETE FROM CHKL_MST_HDR; DELETE FROM CHKL_MST_DTL; DELETE FROM CHECKLIST_RULE_HEADER; DELETE FROM CHECKLIST_RULE_DETAILS; DELETE FROM CHECKLIST_RULE_FILTER");
            Ui.Exec("INSERT INTO CHKL_MST_HDR (CHKL_ID, DESCR, LEVEL, SLNO, RECURRING_TYPE) VALUES (9200, 'CL1', 0, 1, 1)");
        }

        /// <summary>Clicks the Value (or sField) cell of trigger criterion iRow (the detail view of the trigger rules) and returns the editor it opens.</summary>
        static Control ClickValue(frmChecklistRuleandTriggerMaster m, int iRow, string sField = "PROPERTY_VALUE")
        {
            // The rule opened (its "+"), as after the grid is read again.
            FocusRule(m);
            Ui.Field<GridView>(m, "gvTriggerRules").SetMasterRowExpanded(0, true);
            var criteria = Ui.Field<GridView>(m, "gvTriggerCriteria");
            // The detail rows are drawn by a DataGridView inside the grid control's one visible
            // Panel; its column is found through the criteria column's Name.
            var host = Ui.Field<GridControl>(m, "grdTriggerRule").Controls.OfType<Panel>().Single(p => p.Visible).Controls.OfType<DataGridView>().Single();
            var cell = host.GetCellDisplayRectangle(host.Columns[criteria.Columns[sField].Name].Index, iRow, false);
            // OnMouseDown is protected, so it is called by reflection; the point 5 pixels inside
            // the cell's top-left corner lands the press in the cell.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(host, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
            // Refreshing and pumping messages lets the editor appear before ActiveEditor is read.
            host.Refresh();
            Application.DoEvents();
            return criteria.ActiveEditor;
        }

        /// <summary>Opens the rules of checklist CL1 from the checklist tree and hands the form to the action.</summary>
        static void WithRules(System.Action<frmChecklistRuleandTriggerMaster> a)
        {
            var f = Ui.Open<frmChecklistMasterList>();
            var tree = Ui.Field<TreeList>(f, "xtlCLHM");
            var n = tree.FindNodeByFieldValue("ITEM_DESCRIPTION", "CL1");
            n.Selected = true;
            tree.FocusedNode = n;
            // The handler closes the rules form after the action so that the tsbLink click can
            // return and the list can be closed.
            Ui.When<frmChecklistRuleandTriggerMaster>(m => { a(m); m.Close(); });
            Ui.Click(f, "tsbLink");
            f.Close();
        }

        static void NewRule(frmChecklistRuleandTriggerMaster m, string sName)
        {
            Ui.When<frmCheckListRuleCreation>(r =>
            {
                Ui.Field<TextBox>(r, "txtRuleName").Text = sName;
                Ui.Click(r, "btnOK");
                // A refused name leaves the creation form open; it is closed here so that the
                // create click returns.
                if (r.Visible)
                    r.Close();
            });
            Ui.Click(m, "tsbCreateAssignRule");
        }

        static void FocusRule(frmChecklistRuleandTriggerMaster m)
        {
            var rules = Ui.Field<GridView>(m, "gvTriggerRules");
            // The tests have one rule at most, so row 0 is that rule; clearing the selection first
            // leaves only it selected.
            rules.FocusedRowHandle = 0;
            rules.ClearSelection();
            rules.SelectRow(0);
        }

        static void AddCriterion(frmChecklistRuleandTriggerMaster m)
        {
            FocusRule(m);
            Ui.When<frmCheckListAddPropertiesforRules>(p =>
            {
                // The first property row is taken; in these tests it is the document number, saved
                // with PROPERTY_ID 1.
                var view = (GridView)Ui.Field<GridControl>(p, "grdProperty").DefaultView;
                view.FocusedRowHandle = 0;
                view.SelectRow(0);
                Ui.Click(p, "btnSelect");
            });
            Ui.Click(m, "btnTriggerAddCriteria");
        }

        [Fact]
        public void CreateEditRemoveTriggerRule()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() => WithRules(m =>
            {
                NewRule(m, "On issue");
                // The form's messages are the failure text, so a failed save shows what the form
                // reported; the new rule must have RULE_TYPE 2.
                Assert.True(1 == Ui.Query("SELECT RULE_TYPE FROM CHECKLIST_RULE_HEADER WHERE RULE_NAME = 'On issue' AND RULE_TYPE = 2 AND CHECKLIST_ID = 9200").Rows.Count, string.Join("|", Ui.Messages));

                // The rule starts with its stage criterion; the document number criterion follows it.
                AddCriterion(m);
                var oDs = Ui.Field<DataSet>(m, "oDsTriggerRules");
                // The stage criterion plus the one just added make two criteria.
                Assert.Equal(2, oDs.Tables[1].Rows.Count);
                // The stage's Value cell opens the button that picks the stage.
                Ui.When<frmSelectWFStages>(p =>
                {
                    var stages = Ui.Field<GridView>(p, "gridView1");
                    // The stage is picked by its name, "Review", not by its position in the list.
                    stages.FocusedRowHandle = Enumerable.Range(0, stages.DataRowCount).First(i => stages.GetDataRow(i)["STAGE_NAME"].ToString() == "Review");
                    Ui.Click(p, "btnOk");
                });
                // The stage's Value editor contains a button; clicking it opens the stage picker
                // handled above.
                ClickValue(m, 0).Controls.OfType<Button>().First().PerformClick();
                Assert.Equal("Review", oDs.Tables[1].Rows[0]["PROPERTY_VALUE"]);
                // The document number is text.
                var oText = ClickValue(m, 1);
                Assert.IsType<DevExpress.XtraEditors.TextEdit>(oText);
                oText.Text = "DOC-001";
                // PostEditor commits the editor's text to the data row before the save reads it.
                Ui.Field<GridView>(m, "gvTriggerCriteria").PostEditor();
                Ui.Click(m, "btnOk");
                Assert.Contains("Rule criteria saved successfully.", Ui.Messages);
                // The document number is saved as serial 2; the stage is serial 1, with
                // PROPERTY_KEY_VALUE '1' as the picked stage's key.
                Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_ID = 1 AND PROPERTY_VALUE = 'DOC-001' AND SL_NO = 2").Rows);
                Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_ID = 103 AND PROPERTY_VALUE = 'Review' AND PROPERTY_KEY_VALUE = '1' AND SL_NO = 1").Rows);
            }));
            // An edit of a saved criterion alone is saved: the Value, then the Operator.
            Ui.Run(() => WithRules(m =>
            {
                // In a fresh form only the saved value of row 1 changes, and its operator must
                // still be 1 afterwards.
                ClickValue(m, 1).Text = "DOC-002";
                Ui.Field<GridView>(m, "gvTriggerCriteria").PostEditor();
                Ui.Click(m, "btnOk");
            }));
            Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_VALUE = 'DOC-002' AND OPERATOR = 1").Rows);
            Ui.Run(() => WithRules(m =>
            {
                ((DevExpress.XtraEditors.ImageComboBoxEdit)ClickValue(m, 1, "OPERATOR")).EditValue = 3;
                Ui.Field<GridView>(m, "gvTriggerCriteria").PostEditor();
                Ui.Click(m, "btnOk");
            }));
            Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_VALUE = 'DOC-002' AND OPERATOR = 3").Rows);
            Ui.Run(() => WithRules(m =>
            {
                // Sorted by SL_NO, the reloaded criteria are the stage and then the edited
                // document number.
                Assert.Equal(new[] { "Review", "DOC-002" }, Ui.Field<DataSet>(m, "oDsTriggerRules").Tables[1].Select("", "SL_NO").Select(r => r["PROPERTY_VALUE"].ToString()));
                FocusRule(m);
                Ui.When<frmCheckListRuleCreation>(r =>
                {
                    Ui.Field<TextBox>(r, "txtRuleName").Text = "On first issue";
                    Ui.Click(r, "btnOK");
                });
                Ui.Click(m, "tsbEditAssignRule");
                Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_HEADER WHERE RULE_NAME = 'On first issue'").Rows);

                FocusRule(m);
                // "Yes" answers the delete confirmation; the rule header is then gone from the
                // table.
                Ui.Answers.Enqueue("Yes");
                Ui.Click(m, "tsbDeleteAssingRule");
                Assert.Empty(Ui.Query("SELECT * FROM CHECKLIST_RULE_HEADER").Rows);
            }));
        }

        [Fact]
        public void DateCriterionKeepsAfternoonTimeAndErrorNamesRule()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            // Property 4 is added for this test only, and the finally block removes it, since
            // Clean does not touch OBJECT_PROPERTIES.
            Ui.Exec("DELETE FROM OBJECT_PROPERTIES WHERE PROPERTY_ID = 4; INSERT INTO OBJECT_PROPERTIES (PROPERTY_ID, OBJECT_TYPE, DISPLAY_FIELD_NAME, FIELD_NAME, DATA_TYPE, FIELD_TYPE,"
                + " LOV_TYPE, PROPERTY_TYPE, APPLICABLE_FOR_ASSIGN, APPLICABLE_FOR_ACTIVATION) VALUES (4, 0, 'ZZ DUE DATE', 'DUE_DATE', 3, 2, 0, 1, 1, 1)");
            try
            {
                Ui.Run(() => WithRules(m =>
                {
                    NewRule(m, "On issue");
                    FocusRule(m);
                    Ui.When<frmCheckListAddPropertiesforRules>(p =>
                    {
                        var view = (GridView)Ui.Field<GridControl>(p, "grdProperty").DefaultView;
                        // Property 4 is found by its ID, and the selection is cleared so that only
                        // that property is added.
                        view.FocusedRowHandle = Enumerable.Range(0, view.DataRowCount).First(i => view.GetDataRow(i)["PROPERTY_ID"].ToString() == "4");
                        view.ClearSelection();
                        view.SelectRow(view.FocusedRowHandle);
                        Ui.Click(p, "btnSelect");
                    });
                    Ui.Click(m, "btnTriggerAddCriteria");
                    foreach (DataRow r in Ui.Field<DataSet>(m, "oDsTriggerRules").Tables[1].Rows)
                        r["PROPERTY_VALUE"] = r["PROPERTY_ID"].ToString() == "4" ? "2024-05-01 14:30:00" : "X";
                    Ui.Click(m, "btnOk");
                }));
                // The afternoon time goes to the server as 14:30, not 02:30.
                Assert.Equal("2024/05/01 14:30:00", Ui.Query("SELECT PROPERTY_VALUE FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_ID = 4").Rows[0][0]);

                // A criterion gone from the server: the error list names the rule.
                DataTable oErrors = null;
                Ui.Run(() => WithRules(m =>
                {
                    // Deleting the saved date criterion and marking its row "U" makes the save
                    // update a row the server no longer has.
                    Ui.Exec("DELETE FROM CHECKLIST_RULE_DETAILS WHERE PROPERTY_ID = 4");
                    var oDs = Ui.Field<DataSet>(m, "oDsTriggerRules");
                    oDs.Tables[1].Select("PROPERTY_ID = 103")[0]["PROPERTY_VALUE"] = "X";
                    oDs.Tables[1].Select("PROPERTY_ID = 4")[0]["ROW_STATUS"] = "U";
                    Ui.When<Utilities.frmHelpGrid>(h =>
                    {
                        // Copy keeps the error rows for the asserts after the help form is closed.
                        oErrors = Ui.Field<DataSet>(h, "oDsDetails").Tables[0].Copy();
                        h.Close();
                    });
                    Ui.Click(m, "btnOk");
                }));
                // A null oErrors means the error list never opened; the form's messages are then
                // shown as the failure text.
                Assert.True(oErrors != null, string.Join("|", Ui.Messages));
                Assert.Equal("On issue", oErrors.Rows[0]["OBJECT_NAME"]);
            }
            finally
            {
                Ui.Exec("DELETE FROM OBJECT_PROPERTIES WHERE PROPERTY_ID = 4");
            }
        }

        [Fact]
        public void DuplicateSerialNumberAndRuleNameRefused()
        {
            Ui.Reset();
            Ui.StartWebApi();
            Clean();
            Ui.Run(() => WithRules(m =>
            {
                NewRule(m, "On issue");
                // "on issue" differs only in case from the existing rule and is refused, leaving
                // one rule header.
                NewRule(m, "on issue");
                Assert.True(Ui.Messages.Any(s => s.Contains("already exists")), string.Join("|", Ui.Messages));
                Assert.Single(Ui.Query("SELECT * FROM CHECKLIST_RULE_HEADER").Rows);

                AddCriterion(m);
                var oDs = Ui.Field<DataSet>(m, "oDsTriggerRules");
                foreach (DataRow r in oDs.Tables[1].Rows)
                {
                    // Giving every criterion serial 1 makes the serial numbers clash, and the
                    // value "X" keeps an empty value from being the reason for the refusal;
                    // nothing is saved.
                    r["SL_NO"] = 1;
                    r["PROPERTY_VALUE"] = "X";
                }
                Ui.Messages.Clear();
                Ui.Click(m, "btnOk");
                Assert.Contains("Duplicate serial number provided.", Ui.Messages);
                Assert.Empty(Ui.Query("SELECT * FROM CHECKLIST_RULE_DETAILS").Rows);
            }));
        }
    }
}
