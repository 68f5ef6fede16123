/*
 * Edits one shape master record: row 0 of the first table of a DataSet handed in by the caller,
 * which the form keeps and writes back into. On load, FillData copies that row into the code,
 * description, nine dimension boxes, nine constant check boxes, UOM and formula controls. It then
 * fills the dimension combo through FillDimension and locks the formula group when the shape is
 * reported as used. Save pulls the controls back into the row with GetData and asks CShapeMaster
 * to Edit or Create depending on SHAPE_ID, while Apply and Remove store or delete only the formula
 * through the same class. The formula is built by appending operator tokens and dimension names to
 * txtFormula, and the public bAddEditSuccess flag tells the caller whether any of these writes
 * passed.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using Search;
using WBizLogics;
using WMstLogics;
using WMsg;


// End of the using statements

namespace Masters
{
	public class frmShapeMaster : System.Windows.Forms.Form
	{
		#region " Windows Form Designer generated code "

		private System.Windows.Forms.Label lblAppreqDescr;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.GroupBox gbxDetails;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gpFormula;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Button btnCB;
		private System.Windows.Forms.Button btnOB;
		private System.Windows.Forms.Button btnDiv;
		private System.Windows.Forms.Button btnMul;
		private System.Windows.Forms.Button btnSub;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnSq;
		private System.Windows.Forms.Button btnEvaluate;
		private System.Windows.Forms.TextBox txtFormula;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Each ChkPartAttributeN pairs with txtDimN and is stored as CONSTANTN (1 when checked, 0
		/// when not), but only when that dimension box holds text.
		/// </summary>
		private System.Windows.Forms.CheckBox ChkPartAttribute6;
		private System.Windows.Forms.CheckBox ChkPartAttribute5;
		private System.Windows.Forms.CheckBox ChkPartAttribute4;
		private System.Windows.Forms.CheckBox ChkPartAttribute3;
		private System.Windows.Forms.CheckBox ChkPartAttribute2;
		private System.Windows.Forms.CheckBox ChkPartAttribute1;
		private System.Windows.Forms.Label lblDim6;
		private System.Windows.Forms.Label lblDim5;
		private System.Windows.Forms.Label lblDim4;
		private System.Windows.Forms.Label lblDim3;
		private System.Windows.Forms.TextBox txtDim6;
		private System.Windows.Forms.TextBox txtDim5;
		private System.Windows.Forms.TextBox txtDim4;
		private System.Windows.Forms.TextBox txtDim3;
		private System.Windows.Forms.TextBox txtDim2;
		private System.Windows.Forms.Label lblDim2;
		private System.Windows.Forms.TextBox txtDim1;
		private System.Windows.Forms.Button btnUOM;
		/// <summary>
		/// The UOM box carries two values: Text holds the UOM column and Tag holds UOM_CODE, both
		/// set by FillData or by a search in btnUOM_Click.
		/// </summary>
		private System.Windows.Forms.TextBox txtUOM;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblDim1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.TextBox txtdesc;
		private System.Windows.Forms.TextBox txtCode;
		/// <summary>
		/// Lists the non-empty dimension names of the saved row; picking one appends it to the
		/// formula.
		/// </summary>
		private System.Windows.Forms.ComboBox cboDims;
		/// <summary>
		/// errorProvider1 marks the formula as invalid and errorProvider2 as valid;
		/// btnEvaluate_Click clears both before setting one, and any edit of the formula clears
		/// both again.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ErrorProvider errorProvider2;
		private System.Windows.Forms.Label lblDim9;
		private System.Windows.Forms.TextBox txtDim9;
		private System.Windows.Forms.CheckBox ChkPartAttribute8;
		private System.Windows.Forms.CheckBox ChkPartAttribute9;
		private System.Windows.Forms.CheckBox ChkPartAttribute7;
		private System.Windows.Forms.Label lblDim8;
		private System.Windows.Forms.Label lblDim7;
		private System.Windows.Forms.TextBox txtDim8;
		private System.Windows.Forms.TextBox txtDim7;
		private System.Windows.Forms.Button btnCancel1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnRemove;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Works on the caller's own DataSet object, so row changes made by GetData, Apply and
		/// Remove are visible to the caller. The ref only binds during this call: if
		/// oDsShapeDetails is later reassigned (it is passed by ref to Edit and Create), the
		/// caller's variable keeps pointing at the DataSet it passed in.
		/// </summary>
		public frmShapeMaster(ref DataSet roDsShapeDetails,ref  Tools orTools)
		{
			oTools = orTools;
			InitializeComponent();
			oDsShapeDetails = roDsShapeDetails;

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Texts, sizes and positions come from the form's resources through
		/// ComponentResourceManager. The form itself hosts two groups: gpFormula, with the
		/// dimension combo, the operator buttons, Evaluate, Apply and Remove in one table row, and
		/// groupBox2, with the record fields, UOM search, Save and Cancel. The window has a fixed
		/// border, no minimise or maximise box, no taskbar entry and KeyPreview switched on.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShapeMaster));
			this.lblAppreqDescr = new System.Windows.Forms.Label();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.gbxDetails = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.btnOK = new System.Windows.Forms.Button();
			this.gpFormula = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.btnSq = new System.Windows.Forms.Button();
			this.btnCB = new System.Windows.Forms.Button();
			this.btnOB = new System.Windows.Forms.Button();
			this.btnDiv = new System.Windows.Forms.Button();
			this.btnMul = new System.Windows.Forms.Button();
			this.btnSub = new System.Windows.Forms.Button();
			this.cboDims = new System.Windows.Forms.ComboBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEvaluate = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.txtFormula = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel1 = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.lblDim9 = new System.Windows.Forms.Label();
			this.txtDim9 = new System.Windows.Forms.TextBox();
			this.ChkPartAttribute8 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute9 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute7 = new System.Windows.Forms.CheckBox();
			this.lblDim8 = new System.Windows.Forms.Label();
			this.lblDim7 = new System.Windows.Forms.Label();
			this.txtDim8 = new System.Windows.Forms.TextBox();
			this.txtDim7 = new System.Windows.Forms.TextBox();
			this.ChkPartAttribute6 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute5 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute4 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute3 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute2 = new System.Windows.Forms.CheckBox();
			this.ChkPartAttribute1 = new System.Windows.Forms.CheckBox();
			this.lblDim6 = new System.Windows.Forms.Label();
			this.lblDim5 = new System.Windows.Forms.Label();
			this.lblDim4 = new System.Windows.Forms.Label();
			this.lblDim3 = new System.Windows.Forms.Label();
			this.txtDim6 = new System.Windows.Forms.TextBox();
			this.txtDim5 = new System.Windows.Forms.TextBox();
			this.txtDim4 = new System.Windows.Forms.TextBox();
			this.txtDim3 = new System.Windows.Forms.TextBox();
			this.txtDim2 = new System.Windows.Forms.TextBox();
			this.lblDim2 = new System.Windows.Forms.Label();
			this.txtDim1 = new System.Windows.Forms.TextBox();
			this.btnUOM = new System.Windows.Forms.Button();
			this.txtUOM = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblDim1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.txtdesc = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider();
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbxDetails.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gpFormula.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
			this.SuspendLayout();

			resources.ApplyResources(this.lblAppreqDescr, "lblAppreqDescr");
			this.lblAppreqDescr.Name = "lblAppreqDescr";

			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.button1, 4, 0);
			this.tableLayoutPanel3.Controls.Add(this.button2, 3, 0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";

			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.UseVisualStyleBackColor = true;

			this.gbxDetails.Controls.Add(this.lblAppreqDescr);
			resources.ApplyResources(this.gbxDetails, "gbxDetails");
			this.gbxDetails.Name = "gbxDetails";
			this.gbxDetails.TabStop = false;

			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.gbxDetails, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";

			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.btnCancel, 4, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";

			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;

			this.gpFormula.Controls.Add(this.tableLayoutPanel4);
			this.gpFormula.Controls.Add(this.txtFormula);
			resources.ApplyResources(this.gpFormula, "gpFormula");
			this.gpFormula.Name = "gpFormula";
			this.gpFormula.TabStop = false;

			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.btnSq, 7, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnCB, 6, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnOB, 5, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnDiv, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnMul, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnSub, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.cboDims, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnAdd, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnEvaluate, 8, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnRemove, 10, 0);
			this.tableLayoutPanel4.Controls.Add(this.btnApply, 9, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";

			resources.ApplyResources(this.btnSq, "btnSq");
			this.btnSq.Name = "btnSq";
			this.btnSq.UseVisualStyleBackColor = true;
			this.btnSq.Click += new System.EventHandler(this.btnSq_Click);

			resources.ApplyResources(this.btnCB, "btnCB");
			this.btnCB.Name = "btnCB";
			this.btnCB.UseVisualStyleBackColor = true;
			this.btnCB.Click += new System.EventHandler(this.btnCB_Click);

			resources.ApplyResources(this.btnOB, "btnOB");
			this.btnOB.Name = "btnOB";
			this.btnOB.UseVisualStyleBackColor = true;
			this.btnOB.Click += new System.EventHandler(this.btnOB_Click);

			resources.ApplyResources(this.btnDiv, "btnDiv");
			this.btnDiv.Name = "btnDiv";
			this.btnDiv.UseVisualStyleBackColor = true;
			this.btnDiv.Click += new System.EventHandler(this.btnDiv_Click);

			resources.ApplyResources(this.btnMul, "btnMul");
			this.btnMul.Name = "btnMul";
			this.btnMul.UseVisualStyleBackColor = true;
			this.btnMul.Click += new System.EventHandler(this.btnMul_Click);

			resources.ApplyResources(this.btnSub, "btnSub");
			this.btnSub.Name = "btnSub";
			this.btnSub.UseVisualStyleBackColor = true;
			this.btnSub.Click += new System.EventHandler(this.btnSub_Click);

			this.cboDims.FormattingEnabled = true;
			resources.ApplyResources(this.cboDims, "cboDims");
			this.cboDims.Name = "cboDims";
			this.cboDims.SelectedIndexChanged += new System.EventHandler(this.cboDims_SelectedIndexChanged);

			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

			resources.ApplyResources(this.btnEvaluate, "btnEvaluate");
			this.btnEvaluate.Name = "btnEvaluate";
			this.btnEvaluate.UseVisualStyleBackColor = true;
			this.btnEvaluate.Click += new System.EventHandler(this.btnEvaluate_Click);

			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);

			resources.ApplyResources(this.btnApply, "btnApply");
			this.btnApply.Name = "btnApply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);

			resources.ApplyResources(this.txtFormula, "txtFormula");
			this.txtFormula.Name = "txtFormula";
			this.txtFormula.TextChanged += new System.EventHandler(this.txtFormula_TextChanged);
			this.txtFormula.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFormula_KeyPress);

			this.groupBox2.Controls.Add(this.panel1);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;

			this.panel1.Controls.Add(this.btnCancel1);
			this.panel1.Controls.Add(this.btnSave);
			this.panel1.Controls.Add(this.lblDim9);
			this.panel1.Controls.Add(this.txtDim9);
			this.panel1.Controls.Add(this.ChkPartAttribute8);
			this.panel1.Controls.Add(this.ChkPartAttribute9);
			this.panel1.Controls.Add(this.ChkPartAttribute7);
			this.panel1.Controls.Add(this.lblDim8);
			this.panel1.Controls.Add(this.lblDim7);
			this.panel1.Controls.Add(this.txtDim8);
			this.panel1.Controls.Add(this.txtDim7);
			this.panel1.Controls.Add(this.ChkPartAttribute6);
			this.panel1.Controls.Add(this.ChkPartAttribute5);
			this.panel1.Controls.Add(this.ChkPartAttribute4);
			this.panel1.Controls.Add(this.ChkPartAttribute3);
			this.panel1.Controls.Add(this.ChkPartAttribute2);
			this.panel1.Controls.Add(this.ChkPartAttribute1);
			this.panel1.Controls.Add(this.lblDim6);
			this.panel1.Controls.Add(this.lblDim5);
			this.panel1.Controls.Add(this.lblDim4);
			this.panel1.Controls.Add(this.lblDim3);
			this.panel1.Controls.Add(this.txtDim6);
			this.panel1.Controls.Add(this.txtDim5);
			this.panel1.Controls.Add(this.txtDim4);
			this.panel1.Controls.Add(this.txtDim3);
			this.panel1.Controls.Add(this.txtDim2);
			this.panel1.Controls.Add(this.lblDim2);
			this.panel1.Controls.Add(this.txtDim1);
			this.panel1.Controls.Add(this.btnUOM);
			this.panel1.Controls.Add(this.txtUOM);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.lblDim1);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.lblType);
			this.panel1.Controls.Add(this.txtdesc);
			this.panel1.Controls.Add(this.txtCode);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";

			resources.ApplyResources(this.btnCancel1, "btnCancel1");
			this.btnCancel1.Name = "btnCancel1";
			this.btnCancel1.UseVisualStyleBackColor = true;
			this.btnCancel1.Click += new System.EventHandler(this.btnCancel1_Click);

			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

			resources.ApplyResources(this.lblDim9, "lblDim9");
			this.lblDim9.Name = "lblDim9";

			resources.ApplyResources(this.txtDim9, "txtDim9");
			this.txtDim9.Name = "txtDim9";

			resources.ApplyResources(this.ChkPartAttribute8, "ChkPartAttribute8");
			this.ChkPartAttribute8.Name = "ChkPartAttribute8";
			this.ChkPartAttribute8.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute9, "ChkPartAttribute9");
			this.ChkPartAttribute9.Name = "ChkPartAttribute9";
			this.ChkPartAttribute9.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute7, "ChkPartAttribute7");
			this.ChkPartAttribute7.Name = "ChkPartAttribute7";
			this.ChkPartAttribute7.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.lblDim8, "lblDim8");
			this.lblDim8.Name = "lblDim8";

			resources.ApplyResources(this.lblDim7, "lblDim7");
			this.lblDim7.Name = "lblDim7";

			resources.ApplyResources(this.txtDim8, "txtDim8");
			this.txtDim8.Name = "txtDim8";

			resources.ApplyResources(this.txtDim7, "txtDim7");
			this.txtDim7.Name = "txtDim7";

			resources.ApplyResources(this.ChkPartAttribute6, "ChkPartAttribute6");
			this.ChkPartAttribute6.Name = "ChkPartAttribute6";
			this.ChkPartAttribute6.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute5, "ChkPartAttribute5");
			this.ChkPartAttribute5.Name = "ChkPartAttribute5";
			this.ChkPartAttribute5.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute4, "ChkPartAttribute4");
			this.ChkPartAttribute4.Name = "ChkPartAttribute4";
			this.ChkPartAttribute4.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute3, "ChkPartAttribute3");
			this.ChkPartAttribute3.Name = "ChkPartAttribute3";
			this.ChkPartAttribute3.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute2, "ChkPartAttribute2");
			this.ChkPartAttribute2.Name = "ChkPartAttribute2";
			this.ChkPartAttribute2.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.ChkPartAttribute1, "ChkPartAttribute1");
			this.ChkPartAttribute1.Name = "ChkPartAttribute1";
			this.ChkPartAttribute1.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.lblDim6, "lblDim6");
			this.lblDim6.Name = "lblDim6";

			resources.ApplyResources(this.lblDim5, "lblDim5");
			this.lblDim5.Name = "lblDim5";

			resources.ApplyResources(this.lblDim4, "lblDim4");
			this.lblDim4.Name = "lblDim4";

			resources.ApplyResources(this.lblDim3, "lblDim3");
			this.lblDim3.Name = "lblDim3";

			resources.ApplyResources(this.txtDim6, "txtDim6");
			this.txtDim6.Name = "txtDim6";

			resources.ApplyResources(this.txtDim5, "txtDim5");
			this.txtDim5.Name = "txtDim5";

			resources.ApplyResources(this.txtDim4, "txtDim4");
			this.txtDim4.Name = "txtDim4";

			resources.ApplyResources(this.txtDim3, "txtDim3");
			this.txtDim3.Name = "txtDim3";

			resources.ApplyResources(this.txtDim2, "txtDim2");
			this.txtDim2.Name = "txtDim2";

			resources.ApplyResources(this.lblDim2, "lblDim2");
			this.lblDim2.Name = "lblDim2";

			resources.ApplyResources(this.txtDim1, "txtDim1");
			this.txtDim1.Name = "txtDim1";

			resources.ApplyResources(this.btnUOM, "btnUOM");
			this.btnUOM.Name = "btnUOM";
			this.btnUOM.UseVisualStyleBackColor = true;
			this.btnUOM.Click += new System.EventHandler(this.btnUOM_Click);

			resources.ApplyResources(this.txtUOM, "txtUOM");
			this.txtUOM.Name = "txtUOM";

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this.lblDim1, "lblDim1");
			this.lblDim1.Name = "lblDim1";

			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";

			resources.ApplyResources(this.lblType, "lblType");
			this.lblType.Name = "lblType";

			resources.ApplyResources(this.txtdesc, "txtdesc");
			this.txtdesc.Name = "txtdesc";

			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";

			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");

			this.errorProvider2.ContainerControl = this;
			resources.ApplyResources(this.errorProvider2, "errorProvider2");

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gpFormula);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmShapeMaster";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmShapeMaster_Load);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.gbxDetails.ResumeLayout(false);
			this.gbxDetails.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.gpFormula.ResumeLayout(false);
			this.gpFormula.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region " Vairable declaration "

		/// <summary>
		/// Replaced in the constructor by the caller's DataSet; every method reads and writes row 0
		/// of its first table.
		/// </summary>
		DataSet oDsShapeDetails = new DataSet();
		/// <summary>
		/// Replaced by the search form's result on each UOM search.
		/// </summary>
		DataSet oDsSearchResults = new System.Data.DataSet();
		Shared.Tools oTools;
		/// <summary>
		/// Points at row 0 once FillData or GetData has run.
		/// </summary>
		DataRow oDrShapeDetails=null;
		/// <summary>
		/// Shared message text: CShapeMaster calls fill it and the Save, Apply and Remove handlers
		/// reset it to empty before each call.
		/// </summary>
		string sErr=string.Empty;
		int iRet=-1;
		/// <summary>
		/// Set true after a passing save, formula apply or formula removal, and set false only when
		/// Edit or Create returns lngFAILED; other outcomes leave it as it was.
		/// </summary>
		public bool bAddEditSuccess=false;
		/// <summary>
		/// Holds the database id of the shape: taken from SHAPE_ID when FillData finds a value
		/// above zero, or from the row after Create passes. It stays 0 for a new shape until then,
		/// and it is the id sent to IsShapeUsed, AddFormula and DeleteFormula.
		/// </summary>
		int iShapeId;
		#endregion

		#region " GetData "
		/// <summary>
		/// Copies trimmed control values into row 0 and returns 1. It returns -1 when there is no
		/// DataSet or no table, or when anything throws; in that last case the message has already
		/// been shown and logged. Unlike GetEditedData, it leaves CONSTANTN untouched for an empty
		/// dimension and does not pass values through CompileSQL.
		/// </summary>
		private int GetData()
		{
			int iReturn=-1;
			try
			{
				if(oDsShapeDetails!=null)
				{
					if(oDsShapeDetails.Tables.Count>0)
					{
                        // The UOM column may be missing from the caller's table, so it is added
                        // before the row is written.
                        if (!oDsShapeDetails.Tables[0].Columns.Contains("UOM"))
                            oDsShapeDetails.Tables[0].Columns.Add("UOM");

                        // An empty table makes this indexer throw, which ends in the catch below
                        // with a message box.
                        oDrShapeDetails = oDsShapeDetails.Tables[0].Rows[0];
                        oDrShapeDetails["SHAPE_CODE"] = txtCode.Text.ToString().Trim();
						oDrShapeDetails["SHAPE_DESC"]=txtdesc.Text.ToString().Trim();
					    oDrShapeDetails["DIMENSION1"]=txtDim1.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION2"]=txtDim2.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION3"]=txtDim3.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION4"]=txtDim4.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION5"]=txtDim5.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION6"]=txtDim6.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION7"]=txtDim7.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION8"]=txtDim8.Text.ToString().Trim();
						oDrShapeDetails["DIMENSION9"]=txtDim9.Text.ToString().Trim();

                        // Convert.ToInt32 on a bool gives 1 for checked and 0 for unchecked; for
                        // an empty dimension the row keeps whatever constant it already had.
                        if (txtDim1.Text!="")
                            oDrShapeDetails["CONSTANT1"] =Convert.ToInt32(ChkPartAttribute1.Checked);
                        if (txtDim2.Text!="")
                            oDrShapeDetails["CONSTANT2"] =Convert.ToInt32(ChkPartAttribute2.Checked);
                        if (txtDim3.Text!="")
                            oDrShapeDetails["CONSTANT3"] =Convert.ToInt32(ChkPartAttribute3.Checked);
                        if (txtDim4.Text!="")
                            oDrShapeDetails["CONSTANT4"] =Convert.ToInt32(ChkPartAttribute4.Checked);
                        if (txtDim5.Text!="")
                            oDrShapeDetails["CONSTANT5"] =Convert.ToInt32(ChkPartAttribute5.Checked);
                        if (txtDim6.Text!="")
                            oDrShapeDetails["CONSTANT6"] =Convert.ToInt32(ChkPartAttribute6.Checked);
                        if (txtDim7.Text!="")
                            oDrShapeDetails["CONSTANT7"] =Convert.ToInt32(ChkPartAttribute7.Checked);
                        if (txtDim8.Text!="")
                            oDrShapeDetails["CONSTANT8"] =Convert.ToInt32(ChkPartAttribute8.Checked);
                        if (txtDim9.Text!="")
                            oDrShapeDetails["CONSTANT9"] =Convert.ToInt32(ChkPartAttribute9.Checked);

                        // Tag stays null until FillData or a UOM search sets it, and in that case
                        // UOM_CODE is left as it is.
                        if (txtUOM.Tag != null)
                        {
                            oDrShapeDetails["UOM_CODE"] = (txtUOM.Tag.ToString() ?? "");
                        }

                        oDrShapeDetails["UOM"] = txtUOM.Text.ToString().Trim();
                        oDrShapeDetails["FORMULA"]=txtFormula.Text.ToString().Trim();
						// After this the row reports Unchanged, so later code cannot find these
						// edits through RowState or GetChanges.
						oDsShapeDetails.AcceptChanges();
						iReturn=1;
					}
				}
			}
			catch(Exception err)
			{
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "GetData", Name, "Masters");
                }
				catch{}
				}
			return iReturn;
		}
		#endregion

		#region " FillData "
		/// <summary>
		/// Loads controls only for an existing shape. When SHAPE_ID is 0 or below, the controls
		/// stay as designed and the formula group's Enabled state is not touched. Errors are shown
		/// and logged rather than thrown.
		/// </summary>
		public void FillData()
		{
            CEnum.ReturnCodes retCode = CEnum.ReturnCodes.FAILED;
            CShapeMaster shape = new CShapeMaster();
            string sErrorCode = string.Empty;
            string[] sMessage = new string[1];
            bool bIsUsed = false;
			try
			{
                if (oDsShapeDetails != null && oDsShapeDetails.Tables.Count > 0 && oDsShapeDetails.Tables[0].Rows.Count > 0)
                {
                    oDrShapeDetails = oDsShapeDetails.Tables[0].Rows[0];
					// A DBNull SHAPE_ID turns into an empty string here; the conversion then
					// throws and the catch shows the message.
					if (Convert.ToInt32(oDrShapeDetails["SHAPE_ID"].ToString()) > 0)
					{
						iShapeId=Convert.ToInt32(oDrShapeDetails["SHAPE_ID"].ToString());
						txtCode.Text = oDrShapeDetails["SHAPE_CODE"].ToString();
						txtdesc.Text = oDrShapeDetails["SHAPE_DESC"].ToString();
						txtDim1.Text = oDrShapeDetails["DIMENSION1"].ToString();
						txtDim2.Text = oDrShapeDetails["DIMENSION2"].ToString();
						txtDim3.Text = oDrShapeDetails["DIMENSION3"].ToString();
						txtDim4.Text= oDrShapeDetails["DIMENSION4"].ToString();
						txtDim5.Text = oDrShapeDetails["DIMENSION5"].ToString();
						txtDim6.Text = oDrShapeDetails["DIMENSION6"].ToString();
						txtDim7.Text = oDrShapeDetails["DIMENSION7"].ToString();
						txtDim8.Text = oDrShapeDetails["DIMENSION8"].ToString();
						txtDim9.Text = oDrShapeDetails["DIMENSION9"].ToString();

						// Only a stored 1 checks a box; any other value leaves the box as it is
						// and never unchecks it.
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT1"])==1)
						{
							ChkPartAttribute1.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT2"])==1)
						{
							ChkPartAttribute2.Checked= true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT3"])==1)
						{
							ChkPartAttribute3.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT4"])==1)
						{
							ChkPartAttribute4.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT5"])==1)
						{
							ChkPartAttribute5.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT6"])==1)
						{
							ChkPartAttribute6.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT7"])==1)
						{
							ChkPartAttribute7.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT8"])==1)
						{
							ChkPartAttribute8.Checked = true;
						}
						if(Convert.ToInt32(oDrShapeDetails["CONSTANT9"])==1)
						{
							ChkPartAttribute9.Checked = true;
						}
						txtUOM.Tag = oDrShapeDetails["UOM_CODE"].ToString();
						txtUOM.Text= oDrShapeDetails["UOM"].ToString();
						txtFormula.Text = oDrShapeDetails["FORMULA"].ToString();
						// The Tag keeps the formula text as loaded, separate from the editable
						// Text.
						txtFormula.Tag = oDrShapeDetails["FORMULA"].ToString();
                        FillDimension();
                                               
                        // When the shape is in use, formula editing is blocked. If the call does
                        // not set bIsUsed, it stays false and the group is enabled.
                        retCode = shape.IsShapeUsed(iShapeId, ref bIsUsed, ref sErrorCode);
                        if (bIsUsed)
                        {
                            gpFormula.Enabled = false;
                        }
                        else
                        {
                            gpFormula.Enabled = true;
                        }
					}
                    
				}
			}
			catch(Exception err)
			{
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "FillData", Name, "Masters");
                }
				catch{}
				
			}


		}
		#endregion

		#region " GetEditedData "
		/// <summary>
		/// Writes the controls into row 0 the same way GetData does, with three differences. Each
		/// value goes through oTools.CompileSQL, a constant is forced to 0 when its dimension box
		/// is empty, and UOM and formula are not trimmed. It needs the UOM column to exist already
		/// and returns nothing; failures are shown and logged.
		/// </summary>
		public void GetEditedData()
		{
			string sPartCode=string.Empty;
			string[] sMessage={""};
			string sPartId=string.Empty;
			try
			{
				if(oDsShapeDetails!=null)
				{
					if(oDsShapeDetails.Tables.Count>0)
					{
						oDsShapeDetails.Tables[0].Rows[0]["SHAPE_CODE"]=oTools.CompileSQL(txtCode.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["SHAPE_DESC"]=oTools.CompileSQL(txtdesc.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION1"]=oTools.CompileSQL(txtDim1.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION2"]=oTools.CompileSQL(txtDim2.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION3"]=oTools.CompileSQL(txtDim3.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION4"]=oTools.CompileSQL(txtDim4.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION5"]=oTools.CompileSQL(txtDim5.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION6"]=oTools.CompileSQL(txtDim6.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION7"]=oTools.CompileSQL(txtDim7.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION8"]=oTools.CompileSQL(txtDim8.Text.ToString().Trim());
						oDsShapeDetails.Tables[0].Rows[0]["DIMENSION9"]=oTools.CompileSQL(txtDim9.Text.ToString().Trim());
						// Example: an empty txtDim1 stores CONSTANT1 = 0 even if ChkPartAttribute1
						// is checked.
						if(txtDim1.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT1"] =Convert.ToInt32(ChkPartAttribute1.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT1"]=0;
						}
						if(txtDim2.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT2"]=Convert.ToInt32(ChkPartAttribute2.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT2"]=0;
						}
						if(txtDim3.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT3"]=Convert.ToInt32(ChkPartAttribute3.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT3"]=0;
						}
						if(txtDim4.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT4"]=Convert.ToInt32(ChkPartAttribute4.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT4"]=0;
						}
						if(txtDim5.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT5"]=Convert.ToInt32(ChkPartAttribute5.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT5"]=0;
						}
						if(txtDim6.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT6"]=Convert.ToInt32(ChkPartAttribute6.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT6"]=0;
						}
						if(txtDim7.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT7"]=Convert.ToInt32(ChkPartAttribute7.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT7"]=0;
						}

						if(txtDim8.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT8"]=Convert.ToInt32(ChkPartAttribute8.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT8"]=0;
						}
						if(txtDim9.Text !="")
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT9"]=Convert.ToInt32(ChkPartAttribute9.Checked);
						}
						else
						{
							oDsShapeDetails.Tables[0].Rows[0]["CONSTANT9"]=0;
						}

                        if (txtUOM.Tag != null)
                        {
						    oDsShapeDetails.Tables[0].Rows[0]["UOM_CODE"]=oTools.CompileSQL(txtUOM.Tag.ToString());
                        }

                        oDsShapeDetails.Tables[0].Rows[0]["UOM"] = oTools.CompileSQL(txtUOM.Text.ToString());
						oDsShapeDetails.Tables[0].Rows[0]["FORMULA"] = oTools.CompileSQL(txtFormula.Text.ToString());
						oDsShapeDetails.AcceptChanges();
					}
				}
			}
			catch(Exception err)
			{
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "GetEditedData", Name, "Masters");
                }
				catch{}
				
			}
		}
		#endregion

		#region " frmShapeMaster_Load "
		/// <summary>
		/// FillData runs first so the controls hold the record before Localise and the WEI manager
		/// customise the form. The Initialise result is not acted upon, and any exception here is
		/// swallowed without a message.
		/// </summary>
		private void frmShapeMaster_Load(object sender, System.EventArgs e)
		{
            try
            {
                FillData();
                Localise();
                CWEIManager weiMgr = null;
                object objWC = null;
                weiMgr = new CWEIManager(ref oTools);
                objWC = this;
                string sErr = string.Empty;

                if (weiMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objWC, ref sErr) == Convert.ToInt32(CEnum.ReturnCodes.PASSED))
                {
                }
            }
            catch
            {}
		}
		#endregion

		#region " FillUOM "
		/// <summary>
		/// Copies UOM_CODE into txtUOM.Tag and UOM into txtUOM.Text from the first result row. It
		/// returns 1 when this succeeds and also when there are no results, which leaves the UOM
		/// untouched (for example after the search is cancelled). It returns 0 when reading the row
		/// throws.
		/// </summary>
		private int FillUOM(ref DataSet oDsSearchResults,ref string FillUOMErr)
		{
			int iRetVal=-1;
			try
			{
				if(oDsSearchResults!=null && oDsSearchResults.Tables.Count>0 && oDsSearchResults.Tables[0].Rows.Count>0)
				{
					txtUOM.Text="";
					txtUOM.Tag="";
					txtUOM.Tag = oDsSearchResults.Tables[0].Rows[0]["UOM_CODE"].ToString();
					txtUOM.Text=oDsSearchResults.Tables[0].Rows[0]["UOM"].ToString();
					
				}
			}
			catch(Exception err)
			{
				// The failure is logged under an empty method name and no message is shown from
				// here.
				iRetVal=0;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", Name, "Masters");
                }
                catch{}
				return iRetVal;
			}
			iRetVal=1;
			return iRetVal;
		}
		#endregion

		#region "FillDimension"
		/// <summary>
		/// Rebuilds cboDims from the non-empty DIMENSION1..9 values of the saved row, keeping their
		/// order and closing gaps. Example: "L", "", "W" and six empties give iInd -1 → 0 → 1, so
		/// the array is resized to 2 and the combo holds L, W. When all nine are empty, iInd stays
		/// -1, the array shrinks to 0 and the combo ends up empty.
		/// </summary>
		private void FillDimension()
		{
			try
			{
                // Tables[0] is read before Tables.Count is checked, so a DataSet with no tables
                // throws here; the empty catch then leaves the combo as it was.
                if (oDsShapeDetails.Tables[0] != null && oDsShapeDetails.Tables.Count > 0 && oDsShapeDetails.Tables[0].Rows.Count > 0)
				{
					string[] sDims = new string[9];
					int iInd=-1;
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION1"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION1"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION2"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION2"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION3"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION3"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION4"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION4"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION5"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION5"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION6"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION6"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION7"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION7"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION8"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION8"].ToString();
					}
					if(oDsShapeDetails.Tables[0].Rows[0]["DIMENSION9"].ToString()!="")
					{
						iInd=iInd+1;
						sDims[iInd]=oDsShapeDetails.Tables[0].Rows[0]["DIMENSION9"].ToString();
					}
					cboDims.Items.Clear();
					// iInd is the last filled slot, so iInd + 1 is the count of names kept.
					Array.Resize(ref sDims, iInd + 1);
					cboDims.Items.AddRange(sDims);
				}
			}
			catch{}
		}
		#endregion

		#region " btnEvaluate_Click "
				/// <summary>
				/// Checks the formula against the shape's dimensions without saving it. An empty
				/// formula shows message M_2124 and stops. A result other than PASSED, or any
				/// exception from ValidateFormula, marks the box through errorProvider1 and logs; a
				/// pass marks it through errorProvider2.
				/// </summary>
				private void btnEvaluate_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(txtFormula.Text.ToString().Trim()=="")
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2124"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return;
				}

				CShapeMaster oShape=new CShapeMaster();

				if(oShape.ValidateFormula(oDsShapeDetails,txtFormula.Text.ToString().Trim())!=CEnum.ReturnCodes.PASSED)
					throw new Exception("Invalid formula.");

				// Both providers are cleared first so only one mark shows at a time.
				errorProvider2.Clear();
				errorProvider1.Clear();
				errorProvider2.SetError(txtFormula,"Valid Formula.");
			}
			catch(Exception er)
			{
				errorProvider2.Clear();
				errorProvider1.Clear();
				errorProvider1.SetError(txtFormula,"Invalid formula.");

                try
                {
                    oTools.ErrorLog(er.ToString(), er.Message, "btnEvaluate_Click", Name, "Masters");
                }
                catch{}

			}
		}
		#endregion

		#region " button5_Click "
		private void button5_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		#region " btnAdd_Click "
				/// <summary>
				/// Each operator button appends a space and its symbol to the current text; for
				/// example, "L" becomes "L +". The text is not checked here, so repeated presses
				/// give "L + +", which Evaluate or Apply must reject.
				/// </summary>
				private void btnAdd_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" +";
		}
		#endregion

		#region " btnSub_Click "
		private void btnSub_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" -";
		}
		#endregion

		#region " btnMul_Click "
		private void btnMul_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" *";
		}
		#endregion

		#region "btnDiv_Click"
		private void btnDiv_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" /";
		}
		#endregion

		#region " btnOB_Click "
		private void btnOB_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" (";
		}
		#endregion

		#region "btnCB_Click"
		private void btnCB_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" )";
		}
		#endregion

		#region " btnSq_Click"
		/// <summary>
		/// Appends " ^" in the same way as the other operator buttons.
		/// </summary>
		private void btnSq_Click(object sender, System.EventArgs e)
		{
			txtFormula.Text=txtFormula.Text.ToString() +" ^";
		}
		#endregion

		#region " cboDims_SelectedIndexChanged "
		/// <summary>
		/// Appends the chosen dimension name after a space, but only when the formula is empty or
		/// its last non-space character is one of * + - / ^ ( ). Otherwise message M_2772 is shown
		/// and nothing is added, which keeps two names from standing side by side. Example: "L *"
		/// becomes "L * W", while "L" followed by choosing W shows the message.
		/// </summary>
		private void cboDims_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// An empty formula gives a leading space, such as " L"; Evaluate and Apply trim it
			// away.
			if(txtFormula.Text.ToString().Trim()=="")
			{
				txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
			}
			else
			{
				// Takes the last character of the trimmed text, so trailing spaces after an
				// operator still count as that operator.
				string sTmp=txtFormula.Text.ToString().Trim().Substring(txtFormula.Text.ToString().Trim().Length-1,1);
				switch(sTmp)
				{
					case "*":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case "+":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case "-":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case "/":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case "^":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case "(":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					case ")":
						txtFormula.Text=txtFormula.Text.ToString() +" "+cboDims.Text.ToString();
						break;
					default:
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_2772"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);							
						break;
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Lets CGuiApi customise this form's controls for the running assembly. A failing return
		/// code or an exception is ignored, and the form keeps its resource texts.
		/// </summary>
		private void Localise()
		{
			CGuiApi oGuiApi=new CGuiApi();
			System.Windows.Forms.Form oForm=null;
			string sErr=string.Empty;
		
			try
			{
				oForm=this;
				if(oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name,ref oForm,ref sErr) != (int)CEnum.ReturnCodes.PASSED )
				{
					return;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Filters only typed keys through the shared helper. The operator buttons and the combo
		/// set Text directly, which raises no KeyPress, so their tokens are never filtered here.
		/// </summary>
		private void txtFormula_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Tools.AllowOnlyNumbersOnKeyPress(sender,e,true);
		}

		/// <summary>
		/// Any change, typed or appended, drops the Valid or Invalid mark so it cannot describe a
		/// formula that has since been edited.
		/// </summary>
		private void txtFormula_TextChanged(object sender, System.EventArgs e)
		{
			errorProvider1.Clear();
			errorProvider2.Clear();
		}

		/// <summary>
		/// Validates the trimmed formula and then stores it for iShapeId through AddFormula. When
		/// that passes, the success flag is set and the formula text is written into row 0.
		/// Validation failure shows M_2126, an empty box shows M_2124, and exceptions are shown and
		/// logged.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			CShapeMaster oShapeMaster = new CShapeMaster();

            WBizLogics.CEnum.ReturnCodes ret = WBizLogics.CEnum.ReturnCodes.FAILED;
			try
			{
				// The emptiness test uses the untrimmed text, so a formula of only spaces reaches
				// ValidateFormula as an empty string.
				if(txtFormula.Text.ToString()!="")
				{
					string sForm=string.Empty;
					sForm=txtFormula.Text.ToString().Trim();
					ret = oShapeMaster.ValidateFormula(oDsShapeDetails,sForm);
					if(ret==CEnum.ReturnCodes.PASSED)
					{
						sErr="";
						// sForm is passed by ref, and whatever AddFormula leaves in it is what
						// goes into the row below; txtFormula itself is not updated.
						ret = oShapeMaster.AddFormula(iShapeId,ref sForm,ref sErr);
						if(ret==CEnum.ReturnCodes.PASSED)
						{
							bAddEditSuccess=true;
							oDsShapeDetails.Tables[0].Rows[0]["FORMULA"]=sForm;
							oDsShapeDetails.AcceptChanges();

						}
						// Whatever AddFormula put in sErr is shown unless it equals the message
						// manager's text for an empty key.
						if(sErr != WMsg.MsgManager.GetMessage(""))
							MessageBox.Show(oTools.GetMessage(sErr,1100031,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
						MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2126"),1100031,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2124"),1100031,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch(Exception err)
			{
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnApply_Click", Name, "Masters");
                }
                catch{}
			}
			finally
			{
				oShapeMaster = null;
			}
		}

		/// <summary>
		/// Opens the UOM search as a modal, single-selection dialog and then copies the first
		/// selected row into the UOM box through FillUOM. A null or empty result leaves the current
		/// UOM unchanged.
		/// </summary>
		private void btnUOM_Click(object sender, System.EventArgs e)
		{
			frmSerach frmSearch=new frmSerach(ref oTools, Shared.Enumerators.SearchIds.Uom, Shared.Enumerators.SearchSelection.Single, "");
			try
			{
				frmSearch.Text="Search Unit of Measurement";
				frmSearch.ShowDialog();
				
				oDsSearchResults=new DataSet();
				// The DataSet created on the line above is replaced at once by the search form's
				// result.
				oDsSearchResults=(DataSet)frmSearch.PropDsSearchResult;

				iRet=FillUOM(ref oDsSearchResults, ref sErr);
				if(iRet<0)
					throw(new Exception(sErr));
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnUOM_Click", Name, "Masters");
                }
                catch{}
			}
			finally
			{
				frmSearch=null;
			}
		}

		/// <summary>
		/// Closes without writing anything: the row only changes through Save, Apply and Remove, so
		/// unsaved control edits are discarded.
		/// </summary>
		private void btnCancel1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Saves the whole record. GetData first moves the controls into row 0, and then SHAPE_ID
		/// picks the path: a non-empty, non-zero id calls Edit, and anything else calls Create. A
		/// lngFAILED result throws sErr into the catch, which shows and logs it. A PASSED result
		/// sets the success flag and refreshes the dimension combo from the saved row. Any other
		/// result only shows sErr.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            WBizLogics.CEnum.ReturnCodes ret = WBizLogics.CEnum.ReturnCodes.FAILED;
			
			CShapeMaster oShape= new CShapeMaster();
			try
			{
				sErr="";
				GetData();
				if(oDsShapeDetails!=null && oDsShapeDetails.Tables.Count>0)
				{
					if(oDsShapeDetails.Tables[0].Rows.Count>0)
					{
						// A negative SHAPE_ID takes the Edit branch here, even though FillData
						// loads only ids above zero.
						if(oDsShapeDetails.Tables[0].Rows[0]["SHAPE_ID"].ToString()!=string.Empty && Convert.ToInt32(oDsShapeDetails.Tables[0].Rows[0]["SHAPE_ID"].ToString())!=0)
						{
							ret=oShape.Edit(ref oDsShapeDetails,ref sErr);
							if(ret==CEnum.ReturnCodes.lngFAILED) 
							{
								bAddEditSuccess=false;
								throw(new Exception(sErr));
							}
							if(ret==CEnum.ReturnCodes.PASSED)
							{
								bAddEditSuccess=true;
                                FillDimension();
							}
						}
						else
						{
							// After a passing Create, iShapeId is read back from the row's
							// SHAPE_ID rather than taken from the ref argument.
							ret=oShape.Create(ref oDsShapeDetails,ref iShapeId,ref sErr);
							if(ret==CEnum.ReturnCodes.lngFAILED)
							{
								bAddEditSuccess=false;
									
								throw(new Exception(sErr));
							}
							if(ret==CEnum.ReturnCodes.PASSED)
							{
								bAddEditSuccess=true;
								iShapeId=Convert.ToInt32(oDsShapeDetails.Tables[0].Rows[0]["SHAPE_ID"].ToString());
								// Enables the formula group, since a newly created shape now has
								// an id that AddFormula and DeleteFormula can use.
								gpFormula.Enabled=true;
                                FillDimension();
							}
						}
						// Shows sErr unless it equals the message manager's text for an empty key,
						// on both the Edit and the Create path.
						if(sErr != WMsg.MsgManager.GetMessage(""))
							MessageBox.Show(oTools.GetMessage(sErr,1100031,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch(Exception err)
			{
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnSave_Click", Name, "Masters");
                }
                catch{}
			}
		}

		/// <summary>
		/// Deletes the stored formula for iShapeId. On PASSED it sets the success flag and blanks
		/// FORMULA in row 0. The formula box and its Tag are cleared whatever the result.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			CShapeMaster oShape= new CShapeMaster();
            WBizLogics.CEnum.ReturnCodes ret = WBizLogics.CEnum.ReturnCodes.FAILED;
			try
			{
				sErr="";
				ret = oShape.DeleteFormula(iShapeId,ref sErr);
				if(ret==CEnum.ReturnCodes.PASSED)
				{
					bAddEditSuccess=true;
					oDsShapeDetails.Tables[0].Rows[0]["FORMULA"]=string.Empty;
					oDsShapeDetails.AcceptChanges();
				}
				// sErr is shown only when the box still held a formula, so pressing Remove on an
				// empty formula stays silent.
				if(txtFormula.Text.ToString()!=string.Empty)
				{
					if(sErr!=WMsg.MsgManager.GetMessage(""))
						MessageBox.Show(oTools.GetMessage(sErr,1100031,false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				txtFormula.Text=string.Empty;
				txtFormula.Tag=string.Empty;
			}
			catch(Exception err)
			{
                // Exceptions here are only logged; unlike the other handlers, no message box is
                // shown.
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "btnRemove_Click", Name, "Masters");
                }
                catch{}
			}
		}

	}
}
