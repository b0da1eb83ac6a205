/*
 * Drives frm_MaterialAndBucket and its add dialog through their controls: adding, deleting and
 * renaming materials, assigning materials to buckets, clearing displaced stock, hiding the bucket
 * tab, and translated texts. xUnit creates a new instance for each test, so every test starts from
 * an empty database, an OPERATOR sign-in and machine 1 of type 20 with function 0. Tests that
 * change other static settings set them back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutoScale.BLL;
using AutoScale.Forms;
using Xunit;

namespace AutoScale.Tests
{
    public class MaterialAndBucketTests : ProgramFolder
    {
        public MaterialAndBucketTests()
        {
            Ui.FreshDatabase();
            Ui.SignIn("operator", "OPERATOR");
            Common.Mtd.MachineType = 20;
            Common.Mtd.FunctionType = 0;
            Common.Mtd.MachineID = "1";
        }

        static void AddMaterial(string partNo, string name, string nameA = "")
        {
            // Every test material has unit kg, a unit barcode weight of 25 and a useful life of
            // 180.
            new BLL.Forms.B_MaterialAndBucket().AddPart(partNo, name, nameA, "kg", 25, 180);
        }

        static DataGridView Grid(Form form, string name) { return Ui.Field<DataGridView>(form, name); }

        static void Click(Form form, string menuItem) { Ui.Field<ToolStripMenuItem>(form, menuItem).PerformClick(); }

        /// <summary>A right-click on a cell of the row, through the grid's own mouse handling.</summary>
        static void RightClick(DataGridView grid, int row)
        {
            // Aims five pixels inside the cell of column 1, so the hit test finds this row.
            Rectangle cell = grid.GetCellDisplayRectangle(1, row, false);
            // OnMouseDown is protected, so reflection calls it to run the grid's own right-click
            // handling; DoEvents then processes the messages that handling queued.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + 5, 0) });
            Application.DoEvents();
        }

        /// <summary>Picks an item in the drop-down of a bucket's material cell, as a user does.</summary>
        static void Choose(DataGridView grid, int row, int item)
        {
            // Commits the value through the cell's combo box editor, as a user's choice would.
            grid.CurrentCell = grid.Rows[row].Cells["cbPartNo"];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedIndex = item;
            grid.EndEdit();
        }

        [Fact]
        public void StartSignsInAndOpensTheNamedDialog()
        {
            using (var dialogs = new Dialogs())
            {
                bool opened = false;
                // The first dialog handled is the sign-in form, and typing manager there leads to
                // the MANAGER group asserted at the end.
                dialogs.On<Form>(login =>
                {
                    login.Controls["txtUser"].Text = "manager";
                    login.DialogResult = DialogResult.OK;
                }).On<frm_MaterialAndBucket>(f =>
                {
                    // The bucket grid is expected to hold ten buckets.
                    opened = Grid(f, "dgvBucket").Rows.Count == 10;
                    f.Close();
                });
                // Main receives the form name and returns 0 after that form closes.
                Assert.Equal(0, Program.Main(new[] { "frm_MaterialAndBucket" }));
                Assert.True(opened);
                Assert.Equal("MANAGER", UserAuthority.Common.Mtd.UserGroupNo);
            }
        }

        [Fact]
        public void AddDialogAddsAMaterialAndRefusesAnEmptyOrExistingPartNo()
        {
            using (var form = new frm_MaterialAndBucket())
            using (var dialogs = new Dialogs())
            {
                form.Show();
                var grid = Grid(form, "dgvPN");
                // The fresh database holds no materials.
                Assert.Equal(0, grid.Rows.Count);

                dialogs.On<frm_MaterialAndBucket_Add>(add =>
                {
                    Ui.Field<TextBox>(add, "txtPartNo").Text = "M001";
                    Ui.Field<TextBox>(add, "txtPartName").Text = "Sulfur";
                    Ui.Field<ComboBox>(add, "cbUnits").SelectedValue = "kg";
                    // Saving closes the add dialog; the grid then shows the new row with its name
                    // and unit, and no message was shown.
                    Ui.Field<Button>(add, "btnSave").PerformClick();
                });
                Click(form, "tsmAdd");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("Sulfur", grid.Rows[0].Cells["PartName"].FormattedValue);
                Assert.Equal("kg", grid.Rows[0].Cells["Units"].FormattedValue);
                Assert.Empty(dialogs.Messages);

                dialogs.On<frm_MaterialAndBucket_Add>(add =>
                {
                    // Saving with an empty part number, and then with the existing M001, shows one
                    // message each; closing ends the dialog without adding anything.
                    Ui.Field<Button>(add, "btnSave").PerformClick();
                    Ui.Field<TextBox>(add, "txtPartNo").Text = "M001";
                    Ui.Field<Button>(add, "btnSave").PerformClick();
                    add.Close();
                });
                Click(form, "tsmAdd");
                Assert.Equal(new[] { "物料编号不能为空", "物料编号已存在" }, dialogs.Messages);
                // Only the first add reached the database.
                Assert.Equal(1, new BLL.Forms.B_MaterialAndBucket().GetMaterials().Rows.Count);
            }
        }

        [Fact]
        public void DeleteIsRefusedWhileTheMaterialIsInUseAndSavedOtherwise()
        {
            AddMaterial("M001", "Sulfur");
            AddMaterial("M002", "Zinc");
            AddMaterial("M003", "Wax");
            AddMaterial("M004", "Talc");
            // M001 is held by bucket B01 and M002 by a formula entry, so both count as in use.
            DbHelper.Execute("UPDATE Buckets SET PartNo='M001' WHERE BucketNo='B01'");
            DbHelper.Execute("INSERT INTO FormulaEntries (FormulaGUID, EntryNo, MaterialNo) VALUES ('F1', 1, 'M002')");
            using (var form = new frm_MaterialAndBucket())
            using (var dialogs = new Dialogs())
            {
                form.Show();
                var grid = Grid(form, "dgvPN");
                RightClick(grid, 0);
                Click(form, "tsmDelete");
                RightClick(grid, 1);
                Click(form, "tsmDelete");
                // Both deletes are refused with the same message, and the grid keeps all four
                // rows.
                Assert.Equal(new[] { "执行失败!", "执行失败!" }, dialogs.Messages);
                Assert.Equal(4, grid.Rows.Count);

                // Row 2 is Wax (M003), which nothing uses. Its row leaves the grid at once, but
                // the database changes only on tsmSave.
                RightClick(grid, 2);
                Click(form, "tsmDelete");
                Assert.Equal(new[] { "Sulfur", "Zinc", "Talc" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["PartName"].Value));
                Click(form, "tsmSave");
                Assert.Equal(new[] { "M001", "M002", "M004" }, new BLL.Forms.B_MaterialAndBucket().GetMaterials().AsEnumerable().Select(r => r.Field<string>("PartNo")));
            }
        }

        [Theory]
        [InlineData("OPERATOR", "PartName", "PartNameA")]
        [InlineData("A", "PartNameA", "PartName")]
        [InlineData("LEVEL-1", "PartNameA", "PartName")]
        public void NameEditsGoToTheNamesOfTheUsersGroup(string group, string shown, string hidden)
        {
            // OPERATOR edits PartName, while groups A and LEVEL-1 edit PartNameA, and the other
            // column is hidden. For example, for group A, PartNameA becomes Edited and PartName
            // stays Sulfur.
            AddMaterial("M001", "Sulfur", "SulfurA");
            Ui.SignIn("someone", group);
            using (var form = new frm_MaterialAndBucket())
            {
                form.Show();
                var grid = Grid(form, "dgvPN");
                Assert.True(grid.Columns[shown].Visible);
                Assert.False(grid.Columns[hidden].Visible);
                grid.Rows[0].Cells[shown].Value = "Edited";
                Click(form, "tsmSave");
            }
            DataRow saved = new BLL.Forms.B_MaterialAndBucket().GetMaterials().Rows[0];
            Assert.Equal("Edited", saved[shown]);
            // The hidden name keeps its stored value.
            Assert.Equal(shown == "PartName" ? "SulfurA" : "Sulfur", saved[hidden]);
        }

        [Fact]
        public void BucketSaveStoresTheChosenPartNoAndRefusesAMaterialInTwoBuckets()
        {
            AddMaterial("M001", "Sulfur");
            AddMaterial("M002", "Zinc");
            // B01 starts with M001, which the bucket grid shows by its name.
            DbHelper.Execute("UPDATE Buckets SET PartNo='M001' WHERE BucketNo='B01'");
            using (var form = new frm_MaterialAndBucket())
            using (var dialogs = new Dialogs())
            {
                form.Show();
                var grid = Grid(form, "dgvBucket");
                Assert.Equal("B01", grid.Rows[0].Cells["BucketNo"].Value);
                Assert.Equal("Sulfur", grid.Rows[0].Cells["cbPartNo"].FormattedValue);
                // In this drop-down, item 1 is M001 and item 2 is M002, as the refusal and the
                // final row show; row 3 is bucket B04.
                Choose(grid, 3, 1);
                Click(form, "tsmSaveBucket");
                Assert.Equal(new[] { "各料桶中有重复料号" }, dialogs.Messages);
                // A refused save writes nothing: B01 is still the only bucket with a part number.
                Assert.Equal(1L, DbHelper.Scalar("SELECT COUNT(*) FROM Buckets WHERE PartNo<>''"));

                Choose(grid, 3, 2);
                // Opening and closing the editor on B01 without a change leaves its value as M001.
                grid.CurrentCell = grid.Rows[0].Cells["cbPartNo"];
                grid.BeginEdit(true);
                grid.EndEdit();
                Assert.Equal("M001", grid.Rows[0].Cells["cbPartNo"].Value);
                Click(form, "tsmSaveBucket");
                // No new message appears, so the second save goes through.
                Assert.Single(dialogs.Messages);
            }
            Assert.Equal("M002", DbHelper.Scalar("SELECT PartNo FROM Buckets WHERE BucketNo='B04'"));
        }

        [Fact]
        public void DisplacedStockIsClearedOnlyWhenTheUserAgrees()
        {
            AddMaterial("M001", "Sulfur");
            AddMaterial("M002", "Zinc");
            AddMaterial("M003", "Wax");
            DbHelper.Execute("UPDATE Buckets SET PartNo='M001' WHERE BucketNo='B01'");
            DbHelper.Execute("UPDATE Buckets SET PartNo='M003' WHERE BucketNo='B02'");
            // BucketStocks rows hold machine, bucket, part number and stock: B01 has 12.5 of M001
            // and B02 has 3 of M003.
            DbHelper.Execute("INSERT INTO BucketStocks VALUES ('1', 'B01', 'M001', 12.5), ('1', 'B02', 'M003', 3)");
            int changes = 0;
            // The same change is tried twice, declined first and then accepted. The changes
            // counter runs across both rounds, so it reads 0 after No and 1 after Yes.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                using (var form = new frm_MaterialAndBucket())
                using (var dialogs = new Dialogs { Answer = answer })
                {
                    form.doDelegCommon += p => changes++;
                    form.Show();
                    Grid(form, "dgvBucket").Rows[0].Cells["cbPartNo"].Value = "M002";
                    Click(form, "tsmSaveBucket");
                    // Only B01, whose part number changed, is asked about.
                    Assert.Equal(new[] { "料桶[B01]中料号[M001]还有存量，若存档存量将被清零，确认存档？" }, dialogs.Messages);
                }
                bool saved = answer == DialogResult.Yes;
                Assert.Equal(saved ? "M002" : "M001", DbHelper.Scalar("SELECT PartNo FROM Buckets WHERE BucketNo='B01'"));
                // Accepting clears B01's stock to 0, while declining saves nothing; B02's stock is
                // never touched.
                Assert.Equal(saved ? 0 : 12.5, Convert.ToDouble(DbHelper.Scalar("SELECT Stock FROM BucketStocks WHERE BucketNo='B01'")));
                Assert.Equal(3, Convert.ToDouble(DbHelper.Scalar("SELECT Stock FROM BucketStocks WHERE BucketNo='B02'")));
                // doDelegCommon is raised only when the save goes ahead.
                Assert.Equal(saved ? 1 : 0, changes);
            }
        }

        [Theory]
        [InlineData(99, 3, false, false)]
        [InlineData(99, 3, true, true)]
        [InlineData(20, 3, false, true)]
        public void BucketTabIsGoneOnlyForTheMultiPanMachineWithTheScaleOff(int machineType, int functionType, bool msBucket, bool shown)
        {
            // The bucket tab disappears only for machine type 99 with function 3 and MSBucket off.
            // MSBucket is reset afterwards so later tests see it as false.
            Common.Mtd.MachineType = machineType;
            Common.Mtd.FunctionType = functionType;
            Common.Mtd.MSBucket = msBucket;
            using (var form = new frm_MaterialAndBucket())
            {
                form.Show();
                Assert.Equal(shown, Ui.Field<TabControl>(form, "tabControl1").TabPages.Contains(Ui.Field<TabPage>(form, "tabPage2")));
            }
            Common.Mtd.MSBucket = false;
        }

        [Fact]
        public void LanguageRowsReplaceDesignerTextsAndMessages()
        {
            AddMaterial("M001", "Sulfur");
            DbHelper.Execute("UPDATE Buckets SET PartNo='M001' WHERE BucketNo='B01'");
            UserAuthority.Common.Mtd.Language = "en-US";
            // The en-US rows give texts for the form, a tab, a column header, a menu item and the
            // message code W0172.
            foreach (var row in new[] { new[] { "frm_MaterialAndBucket", "Materials and buckets" }, new[] { "tabPage1", "Materials" },
                new[] { "PartName", "Name" }, new[] { "tsmDelete", "Delete" }, new[] { "W0172", "In use" } })
                DbHelper.Execute("INSERT INTO Language VALUES ('frm_MaterialAndBucket', @c, 'en-US', @t)", "@c", row[0], "@t", row[1]);
            // A row in another language is ignored, so tabPage2 keeps its designer text.
            DbHelper.Execute("INSERT INTO Language VALUES ('frm_MaterialAndBucket', 'tabPage2', 'zh-TW', 'Other language')");
            try
            {
                using (var form = new frm_MaterialAndBucket())
                using (var dialogs = new Dialogs())
                {
                    form.Show();
                    Assert.Equal("Materials and buckets", form.Text);
                    Assert.Equal("Materials", Ui.Field<TabPage>(form, "tabPage1").Text);
                    Assert.Equal("料桶原料配置", Ui.Field<TabPage>(form, "tabPage2").Text);
                    Assert.Equal("Name", Grid(form, "dgvPN").Columns["PartName"].HeaderText);
                    Assert.Equal("Delete", Ui.Field<ToolStripMenuItem>(form, "tsmDelete").Text);
                    // M001 is held by B01, so the delete is refused and shows the en-US text of
                    // W0172.
                    RightClick(Grid(form, "dgvPN"), 0);
                    Click(form, "tsmDelete");
                    Assert.Equal(new[] { "In use" }, dialogs.Messages);
                }
            }
            finally
            {
                // Resets the language so later tests see the untranslated texts.
                UserAuthority.Common.Mtd.Language = null;
            }
        }
    }
}
