using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using AutoScale.BLL;
using UserAuthority.Model;

namespace AutoScale.Forms.frmTemplates
{
    /// <summary>
    /// Base of the program's dialogs: texts in the current language, the shared change callback and
    /// the caller's rights.
    /// </summary>
    public class FrmTemp1 : Form
    {
        /// <summary>
        /// This form's texts in the current language (ControlName, ControlText); message keys such as
        /// W0172 are rows too.
        /// </summary>
        protected DataTable dtLang = new DataTable { Columns = { "ControlName", "ControlText" } };

        /// <summary>
        /// The caller's rights on the menu that opened this form.
        /// </summary>
        public List<AuthModel> listAuthModel = new List<AuthModel>();

        public delegate void DelegCommon(object obj);
        /// <summary>
        /// Raised when the form changed data that the main window shows.
        /// </summary>
        public event DelegCommon doDelegCommon;

        protected void DoDelegCommon(object obj)
        {
            if (doDelegCommon != null) doDelegCommon(obj);
        }

        /// <summary>
        /// Loads this form's texts for UserAuthority's current language and puts each on the form, or on
        /// the control, grid column or menu item of that name.
        /// </summary>
        protected void SetLanguage()
        {
            dtLang = DbHelper.Query("SELECT ControlName, ControlText FROM Language WHERE FormName=@f AND Language=@l",
                "@f", Name, "@l", UserAuthority.Common.Mtd.Language);
            foreach (DataRow row in dtLang.Rows)
            {
                string name = row["ControlName"].ToString(), text = row["ControlText"].ToString();
                FieldInfo field = GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                object target = name == Name ? this : field == null ? null : field.GetValue(this);
                if (target is Control) ((Control)target).Text = text;
                else if (target is DataGridViewColumn) ((DataGridViewColumn)target).HeaderText = text;
                else if (target is ToolStripItem) ((ToolStripItem)target).Text = text;
            }
        }
    }
}
