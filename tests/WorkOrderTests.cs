/*
 * Drives the work-order dialogs through their controls against a freshly seeded database. The
 * seeded formulas are chosen to hit each rule: lists filtered by authority, verification, group
 * and code text; validation on save; stored weight and numbering; one order per entry under
 * function type two; and the formula A kept by the B dialogs. Each test sets the Common.Mtd
 * switches it needs, opens a form and acts through Choose or Save. It then reads the WorkOrders
 * table to check what was stored, and an empty list from Save means the order was accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AutoScale.BLL;
using AutoScale.Business.Common.SystemClass;
using AutoScale.Forms;
using Xunit;

namespace AutoScale.Tests
{
    public class WorkOrderTests : ProgramFolder
    {
        /// <summary>
        /// xUnit builds a new instance per test, so every test starts from this data and these
        /// switches. In the seed, FC%2 carries a percent sign and has no bucket entry, FC03 has no
        /// entries, and FC05's formula A (F3) has no entries. FC01's entries use machines 2 and 3,
        /// weighing 1500 and 1000 out of a 2500 total.
        /// </summary>
        public WorkOrderTests()
        {
            Ui.FreshDatabase();
            Ui.SignIn("operator", "OPERATOR");
            Common.Mtd.MachineID = "1";
            Common.Mtd.MachineType = 20;
            Common.Mtd.FunctionType = 0;
            Common.Mtd.FormulaNeedVerify = false;
            Common.Mtd.PrintBarcode = false;
            Common.Mtd.MSBucket = false;
            DbHelper.Execute("INSERT INTO Materials (PartNo, PartName) VALUES ('M1', 'Sulfur'), ('M2', 'Zinc')");
            DbHelper.Execute("INSERT INTO FormulaGroups VALUES ('G1', '0'), ('G2', '0'), ('GA', '1')");
            DbHelper.Execute("INSERT INTO Formulas (GUID, FormulaCode, FormulaGroupNo, FormulaVersion, MaterialTotalWeight, Authority, Verified, GUIDA) VALUES "
                + "('F1', 'FC01', 'G1', 'V1', 2500, '0', 0, 'F1A'), ('F2', 'FC%2', 'G2', 'V1', 1000, '0', 1, ''), ('F3', 'FC03', 'G2', 'V1', 0, '0', 0, ''), "
                + "('F5', 'FC05', 'G1', 'V1', 100, '0', 0, 'F3'), ('F1A', 'FC01A', 'GA', 'V1', 500, '1', 1, ''), ('F4', 'FC04', 'GA', 'V2', 800, '1', 0, '')");
            DbHelper.Execute("INSERT INTO FormulaEntries (FormulaGUID, EntryNo, BucketNo, MaterialNo, MaterialWeight, MachineCode, ChannelNo, DropDiff) VALUES "
                + "('F1', 2, '', 'M1', 1000, 3, 2, 0.5), ('F1', 1, 'B01', 'M2', 1500, 2, 1, 0.2), ('F2', 1, '', 'M1', 1000, 1, 1, 0), "
                + "('F5', 1, 'B01', 'M1', 100, 1, 1, 0), ('F1A', 1, 'B02', 'M1', 500, 1, 4, 0), ('F4', 1, 'B03', 'M2', 800, 1, 1, 0)");
        }

        static DataGridView Grid(Form form, string name) { return Ui.Field<DataGridView>(form, name); }

        /// <summary>
        /// Reads FormulaCode in grid order, so the assertions check order as well as membership.
        /// </summary>
        static string[] Codes(Form form)
        {
            return Grid(form, "dgvFormula").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FormulaCode"].Value.ToString()).ToArray();
        }

        static void Choose(Form form, string formulaCode)
        {
            // The selection is cleared first so only the wanted row ends up selected.
            DataGridView grid = Grid(form, "dgvFormula");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FormulaCode"].Value.ToString() == formulaCode).Selected = true;
        }

        static List<string> Save(Form form, string formulaCode, string batches, string customerOrder = "")
        {
            Choose(form, formulaCode);
            Ui.Field<TextBox>(form, "txtBatch").Text = batches;
            Ui.Field<TextBox>(form, "txtCusWorkNo").Text = customerOrder;
            // The click runs inside the Dialogs scope so that only messages raised by this save
            // are returned.
            using (var dialogs = new Dialogs())
            {
                Ui.Field<Button>(form, "btnSave").PerformClick();
                return dialogs.Messages;
            }
        }

        static DataTable Orders()
        {
            // Sorted by WorkOrderNo so rows come back in the order they were saved, which the
            // per-row assertions depend on.
            return DbHelper.Query("SELECT * FROM WorkOrders ORDER BY WorkOrderNo");
        }

        [Theory]
        [InlineData("operator", "OPERATOR", false, "FC%2,FC01,FC03,FC05")]
        [InlineData("a1", "A", false, "FC01A,FC04")]
        [InlineData("level1", "LEVEL-1", false, "FC01A,FC04")]
        [InlineData("a1", "A", true, "FC%2,FC01A")]
        public void FormulasFollowTheUsersAuthorityOrVerification(string user, string group, bool needVerify, string codes)
        {
            // Operator sees the authority-0 formulas and users a1 and level1 see the authority-1
            // ones. With FormulaNeedVerify on, a1 sees the verified FC%2 and FC01A from both
            // authorities.
            Ui.SignIn(user, group);
            Common.Mtd.FormulaNeedVerify = needVerify;
            using (var form = new frm_WorkOrderAdd())
            {
                form.Show();
                // The group list is the same for every user here: a blank first entry and GA, the
                // only group seeded with '1'.
                Assert.Equal(new[] { "", "GA" }, ((DataTable)Ui.Field<ComboBox>(form, "cmbFormulaGroup").DataSource).AsEnumerable().Select(r => r.Field<string>("GroupNo")));
                Assert.False(Ui.Field<ComboBox>(form, "cmb1").Visible);
                Assert.Equal(codes.Split(','), Codes(form));
            }
        }

        [Fact]
        public void DemoUserChoosesTheAuthority()
        {
            Ui.SignIn("DEMOUSER", "OPERATOR");
            using (var form = new frm_WorkOrderAdd())
            {
                form.Show();
                Assert.True(Ui.Field<ComboBox>(form, "cmb1").Visible);
                Assert.Equal(new[] { "FC%2", "FC01", "FC03", "FC05" }, Codes(form));
                // Choosing value 1 reloads the list with the authority-1 formulas, so the demo
                // user then sees what a1 sees.
                Ui.Field<ComboBox>(form, "cmb1").SelectedValue = "1";
                Assert.Equal(new[] { "FC01A", "FC04" }, Codes(form));
            }
        }

        [Fact]
        public void GroupAndCodeFilterNarrowTheFormulas()
        {
            using (var form = new frm_WorkOrderAdd_B())
            {
                form.Show();
                Ui.Field<ComboBox>(form, "cmbFormulaGroup").SelectedValue = "G2";
                Assert.Equal(new[] { "FC%2", "FC03" }, Codes(form));
                Ui.Field<ComboBox>(form, "cmbFormulaGroup").SelectedIndex = 0;
                // Back at the blank group, a percent sign must match only FC%2, so it is taken
                // literally rather than as a wildcard. C0 then matches FC01, FC03 and FC05 but not
                // FC%2.
                Ui.Field<TextBox>(form, "txtFormula").Text = "%";
                Assert.Equal(new[] { "FC%2" }, Codes(form));
                Ui.Field<TextBox>(form, "txtFormula").Text = "C0";
                Assert.Equal(new[] { "FC01", "FC03", "FC05" }, Codes(form));
            }
            using (var form = new frm_WorkOrderAdd())
            {
                form.Show();
                // An opening bracket must give an empty list rather than fail, and clearing the
                // text restores all four authority-0 formulas.
                Ui.Field<TextBox>(form, "txtFormula").Text = "[";
                Assert.Empty(Codes(form));
                Ui.Field<TextBox>(form, "txtFormula").Text = "";
                Assert.Equal(4, Codes(form).Length);
            }
        }

        [Theory]
        [InlineData("OPERATOR", false)]
        [InlineData("MANAGER", true)]
        public void ChoosingAFormulaShowsItsCodeAndEntriesToThoseWithTheRight(string group, bool entriesShown)
        {
            Ui.SignIn("someone", group);
            using (var form = new frm_WorkOrderAdd())
            {
                form.Show();
                Choose(form, "FC01");
                // The code box joins code and version (FC01 + V1). Entries appear in EntryNo
                // order, so entry 1 (M2, named Zinc from Materials) precedes entry 2 (M1).
                Assert.Equal("FC01V1", Ui.Field<TextBox>(form, "txtFormulaCode").Text);
                DataGridView entries = Grid(form, "dgvFormulaEntry");
                Assert.Equal(new[] { "M2", "M1" }, entries.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MaterialNo"].Value.ToString()));
                Assert.Equal("Zinc", entries.Rows[0].Cells["PartName"].Value);
                // The entry grid is visible only to the MANAGER group.
                Assert.Equal(entriesShown, entries.Visible);
            }
        }

        [Fact]
        public void SaveRefusesBadInputAndStoresOneOrderWithItsWeight()
        {
            Common.Mtd.PrintBarcode = true;
            using (var form = new frm_WorkOrderAdd())
            {
                int added = 0;
                form.EndAddWorkOrder += () => added++;
                form.Show();
                // Each refusal must leave the table empty and EndAddWorkOrder unfired. Batches 0
                // and two get the same message, and an empty customer order is refused while
                // PrintBarcode is on. C-1x and 10 are refused as badly formed, and FC%2 is refused
                // for having no entry with a bucket.
                Assert.Equal(new[] { "批数格式必须为数字格式" }, Save(form, "FC01", "0", "C-010"));
                Assert.Equal(new[] { "批数格式必须为数字格式" }, Save(form, "FC01", "two", "C-010"));
                Assert.Equal(new[] { "客户工单号不能为空！" }, Save(form, "FC01", "5", ""));
                Assert.Equal(new[] { "客户工单号格式输入错误" }, Save(form, "FC01", "5", "C-1x"));
                Assert.Equal(new[] { "客户工单号格式输入错误" }, Save(form, "FC01", "5", "10"));
                Assert.Equal(new[] { "配方中至少包含一个微磅原料" }, Save(form, "FC%2", "5", "C-010"));
                Assert.Equal(0, Orders().Rows.Count);
                Assert.Equal(0, added);

                // With cbClose off, the dialog stays open with DialogResult None and clears the
                // batch box for the next order; with it on, a save closes the dialog with OK.
                Ui.Field<CheckBox>(form, "cbClose").Checked = false;
                Assert.Empty(Save(form, "FC01", "5", "C-010"));
                Assert.Equal(1, added);
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Equal("", Ui.Field<TextBox>(form, "txtBatch").Text);
                Ui.Field<CheckBox>(form, "cbClose").Checked = true;
                Assert.Empty(Save(form, "FC01", "2", "C-020"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            DataTable orders = Orders();
            Assert.Equal(2, orders.Rows.Count);
            DataRow order = orders.Rows[0];
            // Numbers are today's date plus a three-digit counter, 001 then 002.
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "001", order["WorkOrderNo"]);
            Assert.Equal(DateTime.Today.ToString("yyyyMMdd") + "002", orders.Rows[1]["WorkOrderNo"]);
            Assert.Equal("FC01V1", order["ProductNo"]);
            Assert.Equal("F1", order["FormulaGUID"]);
            // This dialog stores the formula's own GUID as formula A and Authority 1, even though
            // F1 was seeded with F1A.
            Assert.Equal("F1", order["FormulaGUIDA"]);
            Assert.Equal(5L, order["OrderBatchNum"]);
            // MaterialTotalWeight 2500 times 5 batches is 12500, stored as 12.5 for machine type
            // 20.
            Assert.Equal(12.5, Convert.ToDouble(order["OrderWeight"]));
            Assert.Equal("C-010", order["CusWorkOrderNo"]);
            Assert.Equal("1", order["Authority"]);
            Assert.Equal("1", order["MachineID"]);
        }

        /// <summary>
        /// With function type 3, FC%2 is accepted at 1000 × 5 = 5000 stored as 5.0, because the
        /// bucket check is skipped. FC03 still fails for having no entries, and MSBucket on brings
        /// the bucket check back. Machine type 99 stores FC01 as 2500 × 5 = 12500 with no scaling.
        /// </summary>
        [Theory]
        [InlineData(3, 20, false, "FC%2", 5.0, "")]
        [InlineData(3, 20, false, "FC03", 0.0, "配方中至少包含一种原料")]
        [InlineData(3, 99, true, "FC%2", 0.0, "配方中至少包含一个微磅原料")]
        [InlineData(3, 99, false, "FC01", 12500.0, "")]
        public void FunctionTypeThreeSkipsTheBucketCheckUnlessMultiPan(int functionType, int machineType, bool msBucket, string code, double weight, string refusal)
        {
            Common.Mtd.FunctionType = functionType;
            Common.Mtd.MachineType = machineType;
            Common.Mtd.MSBucket = msBucket;
            using (var form = new frm_WorkOrderAdd())
            {
                form.Show();
                // No customer order is passed, which is accepted because the constructor leaves
                // PrintBarcode off.
                List<string> messages = Save(form, code, "5");
                Assert.Equal(refusal == "" ? new string[0] : new[] { refusal }, messages);
            }
            DataTable orders = Orders();
            Assert.Equal(refusal == "" ? 1 : 0, orders.Rows.Count);
            if (refusal == "") Assert.Equal(weight, Convert.ToDouble(orders.Rows[0]["OrderWeight"]));
            Common.Mtd.MSBucket = false;
        }

        [Fact]
        public void FunctionTypeTwoStoresAnOrderPerEntryForItsMachine()
        {
            Common.Mtd.FunctionType = 2;
            Common.Mtd.PrintBarcode = true;
            using (var form = new frm_WorkOrderAdd())
            {
                var machines = new List<object>();
                int added = 0;
                form.EndParmAddWorkOrder += m => machines.Add(m);
                form.EndAddWorkOrder += () => added++;
                form.Show();
                Assert.Empty(Save(form, "FC01", "5", "C-010"));
                // One order per formula entry, in EntryNo order: EndParmAddWorkOrder fires with
                // machine 2 then 3, while EndAddWorkOrder fires once for the whole save.
                Assert.Equal(new object[] { 2, 3 }, machines);
                Assert.Equal(1, added);
            }
            using (var form = new frm_WorkOrderAdd_B())
            {
                form.Show();
                Assert.Empty(Save(form, "FC01", "5", "C-020"));
            }
            DataTable orders = Orders();
            Assert.Equal(new[] { 2L, 3L, 2L, 3L }, orders.AsEnumerable().Select(r => r.Field<long>("MachineCode")));
            // Each order weighs its entry's share: 1500 × 5 gives 7.5 for machine 2 and 1000 × 5
            // gives 5.0 for machine 3.
            Assert.Equal(new[] { 7.5, 5.0, 7.5, 5.0 }, orders.AsEnumerable().Select(r => Convert.ToDouble(r["OrderWeight"])));
            // each order keeps the customer order no., the formula A and the authority of its dialog
            Assert.Equal(new[] { "C-010", "C-010", "C-020", "C-020" }, orders.AsEnumerable().Select(r => r.Field<string>("CusWorkOrderNo")));
            Assert.Equal(new[] { "F1", "F1", "F1A", "F1A" }, orders.AsEnumerable().Select(r => r.Field<string>("FormulaGUIDA")));
            Assert.Equal(new[] { "1", "1", "0", "0" }, orders.AsEnumerable().Select(r => r.Field<string>("Authority")));
        }

        [Fact]
        public void FormulaBOrderKeepsAuthorityZeroAndItsFormulaA()
        {
            using (var form = new frm_WorkOrderAdd_B())
            {
                form.Show();
                // The B dialog lists the authority-0 formulas, and choosing FC01 shows its formula
                // A, FC01A, with its single entry.
                Assert.Equal(new[] { "FC%2", "FC01", "FC03", "FC05" }, Codes(form));
                Choose(form, "FC01");
                Assert.Equal("FC01A", Ui.Field<TextBox>(form, "txtFormulaCodeA").Text);
                Assert.Equal(1, Grid(form, "dgvFormulaEntryA").Rows.Count);
                Assert.Empty(Save(form, "FC01", "4"));
                // FC05 is refused because its formula A, F3, has no entries, so only the FC01
                // order is stored.
                Assert.Equal(new[] { "配方A中至少包含一个微磅原料" }, Save(form, "FC05", "4"));
            }
            DataTable orders = Orders();
            Assert.Equal(1, orders.Rows.Count);
            Assert.Equal("0", orders.Rows[0]["Authority"]);
            Assert.Equal("F1", orders.Rows[0]["FormulaGUID"]);
            Assert.Equal("F1A", orders.Rows[0]["FormulaGUIDA"]);
            // 2500 × 4 gives 10.0, so the weight comes from FC01 itself; its formula A would give
            // 500 × 4, or 2.0.
            Assert.Equal(10.0, Convert.ToDouble(orders.Rows[0]["OrderWeight"]));
        }

        [Theory]
        [InlineData(20, 0, false)]
        [InlineData(20, 0, true)]
        [InlineData(99, 3, true)]
        public void WorkOrderFormulaShowsBothFormulasAsTheMachineNeeds(int machineType, int functionType, bool drop)
        {
            // The order is added through B_WorkOrder directly, with both formulas, so the formula
            // view is tested without the add dialog.
            string workOrderNo = new BLL.Forms.B_WorkOrder().AddWorkOrder(new Model.WorkOrderModel { FormDate2 = DateTime.Today, ProductNo = "FC01V1", FormulaGUID = "F1", FormulaGUIDA = "F1A" });
            Common.Mtd.MachineType = machineType;
            Common.Mtd.FunctionType = functionType;
            SysteSetting.Drop = drop;
            try
            {
                using (var form = new frm_WorkOrderFormula_B(workOrderNo, "0"))
                {
                    form.Show();
                    DataGridView grid = Grid(form, "dgvWoFormula");
                    Assert.Equal(new[] { "M2", "M1" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MaterialNo"].Value.ToString()));
                    Assert.Equal(new[] { "M1" }, Grid(form, "dgvWoFormulaA").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["MaterialNoA"].Value.ToString()));
                    // Machine type 99 hides DropDiff and ChannelNo and shows weights to four
                    // decimals. Otherwise DropDiff follows SysteSetting.Drop and weights use N1.
                    bool kg = machineType == 99;
                    Assert.Equal(drop && !kg, grid.Columns["DropDiff"].Visible);
                    Assert.Equal(!kg, grid.Columns["ChannelNo"].Visible);
                    Assert.Equal(kg ? "0.0000" : "N1", grid.Columns["MaterialWeight"].DefaultCellStyle.Format);
                }
            }
            finally
            {
                // SysteSetting.Drop is static and the constructor does not reset it, so it is
                // cleared here even when an assertion fails.
                SysteSetting.Drop = false;
            }
        }
    }
}
