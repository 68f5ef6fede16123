/*
 * Dialog that lets the user pick one of three project behaviour options, coded 0, 1 and 2, and
 * hands the choice back through the public fields and properties. On load it selects the radio
 * button for the code passed in and keeps that code and its text as the actual value. OK copies
 * the checked button's text and code; Cancel, or closing with nothing chosen, restores the actual
 * value.
 */
using System;
using System.Windows.Forms;

namespace Masters
{
	/// <summary>
	/// Summary description for frmProjBehavior.
	/// </summary>
	public partial class frmProjBehavior : System.Windows.Forms.Form
	{
		private Shared.Tools oTools;
		/// <summary>
		/// Output for the caller; an empty text together with -1 means nothing has been chosen.
		/// </summary>
		public string sSelectedProj=string.Empty ;
		public int iSelectedProj =-1;
		/// <summary>
		/// Code received from the caller; Load reads it to pick the starting radio button.
		/// </summary>
		public int iValueProj=-1;
		/// <summary>
		/// Text and code as they stood at load, restored by Cancel and on closing without a choice.
		/// </summary>
		public string SActualProj=string.Empty;
		public int iActualProj=-1;
		
		#region Constructors
		
		public frmProjBehavior()
		{
			InitializeComponent();
		}
		/// <summary>
		/// iProjValue is only read, so passing it by ref does not change the caller's variable
		/// here.
		/// </summary>
		public frmProjBehavior(ref Shared.Tools roTools, ref int iProjValue)  // iProjValue is received from the calling form     
        {
			InitializeComponent();
			oTools = roTools;					
			iValueProj = iProjValue;		
		}
		#endregion

		#region Property Methods
		public string SelectedProj
		{
			get
			{return (sSelectedProj);}
			set
			{sSelectedProj=value;}
		}
		
		public int SelectedValueProj
		{
			get
			{return (iSelectedProj );}
			set
			{iSelectedProj=value;}
		}
		#endregion
		
		#region Events

		private void frmProjBehavior_Load(object sender, System.EventArgs e)
		{
			try
			{
				// A code outside 0 to 2 selects no button and leaves SActualProj empty, yet
				// iActualProj still takes that code.
				switch(iValueProj)
				{
					case 0: rdoBtnAllowBoth.Select();
						SActualProj=rdoBtnAllowBoth.Text;
						break;
					case 1: rdoBtnAllowDeny.Select();
						SActualProj=rdoBtnAllowDeny.Text;
						break;
					case 2: rdoBtnDeny.Select();
						SActualProj=rdoBtnDeny.Text;
						break;
				}
				iActualProj=iValueProj;
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message,"",this.Name,"Project Security Behavior");	
				}
				catch
				{
				
				}
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1862"),oTools.ApplicationName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				Save();
				this.Close();
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message,"",this.Name,"Project Security Behavior");	
				}
				catch
				{
				
				}
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1862"),oTools.ApplicationName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Maps the checked button to its code, for example rdoBtnDeny gives 2; with no button
		/// checked the outputs keep their previous values.
		/// </summary>
		private void Save()
		{
			try
			{
				if(rdoBtnAllowBoth.Checked)
				{
					sSelectedProj=rdoBtnAllowBoth.Text.ToString();
					iSelectedProj=0;
				}
				else if(rdoBtnAllowDeny.Checked)
				{
					sSelectedProj=rdoBtnAllowDeny.Text.ToString();
					iSelectedProj=1;
				}
				else if(rdoBtnDeny.Checked)
				{
					sSelectedProj=rdoBtnDeny.Text.ToString();
					iSelectedProj=2;
				}
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message,"",this.Name,"Project Security Behavior");	
				}
				catch
				{
				
				}
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1862"),oTools.ApplicationName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Restores the loaded value, so a caller reading the outputs after Cancel sees what it
		/// passed in.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				sSelectedProj=SActualProj;
				iSelectedProj=iActualProj;
				this.Close();
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message,"",this.Name,"Project Security Behavior");	
				}
				catch
				{
				
				}
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1862"),oTools.ApplicationName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		#endregion

		private void frmProjBehavior_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Both the empty text and -1 must hold, for example after closing from the title
				// bar, or after OK with no button checked.
				if(sSelectedProj.Equals(string.Empty) && iSelectedProj==-1)
				{
					sSelectedProj=SActualProj;
					iSelectedProj=iActualProj;
				}
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message,"",this.Name,"Project Security Behavior");	
				}
				catch
				{
				
				}
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1862"),oTools.ApplicationName,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
