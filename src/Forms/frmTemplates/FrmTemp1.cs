using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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

        /// <summary>
        /// Mono's DataGridView neither shows a combo-box cell's value by the column's DisplayMember nor
        /// starts its drop-down on the cell's value and stores the ValueMember of the item chosen there,
        /// and on a right-click it selects the clicked cell after the form's CellMouseDown handlers have
        /// run, and Rows.RemoveAt on a bound grid takes away only the grid's row, not the bound one (so the
        /// grid is rebuilt, at a position it holds, and the bound row deleted); under Mono every grid on the
        /// form gets handlers that do what the grid does on .NET.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (Type.GetType("Mono.Runtime") != null)
                foreach (DataGridView grid in Grids(Controls)) ActAsOnDotNet(grid);
            base.OnLoad(e);
        }

        private static IEnumerable<DataGridView> Grids(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is DataGridView) yield return (DataGridView)control;
                foreach (DataGridView grid in Grids(control.Controls)) yield return grid;
            }
        }

        private static void ActAsOnDotNet(DataGridView grid)
        {
            ComboBox editor = null;
            grid.EditingControlShowing += (s, e) =>
            {
                editor = e.Control as ComboBox;
                if (editor != null) editor.SelectedValue = grid.CurrentCell.Value;
            };
            grid.CellFormatting += (s, e) =>
            {
                DataGridViewComboBoxColumn column = grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                if (e.RowIndex < 0 || column == null || !(column.DataSource is DataTable)) return;
                foreach (DataRow row in ((DataTable)column.DataSource).Rows)
                    if (Equals(row[column.ValueMember], e.Value))
                    {
                        e.Value = row[column.DisplayMember];
                        e.FormattingApplied = true;
                        return;
                    }
            };
            grid.CellEndEdit += (s, e) =>
            {
                if (editor != null && editor.SelectedValue != null)
                    grid[e.ColumnIndex, e.RowIndex].Value = editor.SelectedValue;
                editor = null;
            };
            grid.CellMouseDown += (s, e) =>
            {
                if (e.Button != MouseButtons.Right) return;
                List<DataGridViewCell> cells = grid.SelectedCells.Cast<DataGridViewCell>().ToList();
                List<DataGridViewRow> rows = grid.SelectedRows.Cast<DataGridViewRow>().ToList();
                grid.BeginInvoke((Action)(() =>
                {
                    grid.ClearSelection();
                    cells.ForEach(c => c.Selected = true);
                    rows.ForEach(r => r.Selected = true);
                }));
            };
            grid.Rows.CollectionChanged += (s, e) =>
            {
                CurrencyManager list = grid.DataSource == null ? null : (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
                if (e.Action != System.ComponentModel.CollectionChangeAction.Remove || list == null || list.Count <= grid.Rows.Count) return;
                list.Position = Math.Min(list.Position, grid.Rows.Count - 1);
                list.Refresh();
                list.RemoveAt(((DataGridViewRow)e.Element).Index);
            };
        }
    }
}
