using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>Records what happens to the program's windows in the trace log.</summary>
    public static class UIOperations
    {
        /// <summary>Records that a window is closing: its title, its form and the close reason.</summary>
        public static void Close(string sTitle, Form oForm, string sReason)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " Closed \"" + sTitle + "\" ("
                + (oForm != null ? oForm.Name : string.Empty) + "): " + sReason, "UI");
        }
    }

    /// <summary>Gives a form's standard controls the look of the operating system's theme.</summary>
    public static class WidowsXP
    {
        /// <summary>
        /// Buttons, check boxes, radio buttons and group boxes without an image are drawn by the
        /// system, so they follow the visual style; controls with images keep their own drawing.
        /// </summary>
        public static void XPVisualize(Control oParent)
        {
            foreach (Control oControl in oParent.Controls)
            {
                ButtonBase oButton = oControl as ButtonBase;
                if (oButton != null && oButton.Image == null && oButton.ImageList == null && oButton.FlatStyle == FlatStyle.Standard)
                    oButton.FlatStyle = FlatStyle.System;
                GroupBox oGroup = oControl as GroupBox;
                if (oGroup != null && oGroup.FlatStyle == FlatStyle.Standard)
                    oGroup.FlatStyle = FlatStyle.System;
                if (oControl.HasChildren)
                    XPVisualize(oControl);
            }
        }
    }

    /// <summary>Checks of typed values.</summary>
    public static class CustomRegularExpressions
    {
        private static readonly Regex oNumber = new Regex(@"^\s*[-+]?(\d+([.,]\d*)?|[.,]\d+)\s*$");

        /// <summary>True when the text is a (signed, optionally decimal) number.</summary>
        public static bool IsNumeric(string sValue)
        {
            return sValue != null && oNumber.IsMatch(sValue);
        }
    }

    /// <summary>Ids of messages passed to Tools.GetMessage.</summary>
    public static class Message
    {
        public enum ns_MessageID
        {
            Warning_184 = 1100184,
            Warning_Contacts_List_Or_PO_Number_Not_Exists = 1100185,
            Warning_Empty_List_No_Entry_To_Delete = 1100186,
            Info_Select_List_Item = 1100187,
            Info_Select_List_Item_Delete = 1100188,
            Info_Vendor_Data_Used_By_Other_Modules = 1100189,
            Err_Delete_Failed = 1200184,
            Err_Deleted_But_Failed_To_Remove_From_List = 1200185,
            Err_Delete_Failed_Internal_Error = 1200186,
            Err_Current_Date = 1200187
        }
    }

    /// <summary>Activities checked by the security of user-owned settings.</summary>
    public static class SecurityMgmt
    {
        public enum eActivity
        {
            View = 1
        }
    }
}

namespace Shared.ExtendInputValidation
{
}
