/*
 * Drives frm_PrintBarcode. A date range and two text boxes narrow a query of weighing records, the
 * signed-in group limits which work orders show, and printing writes each copy as a line in a
 * label file. Each test starts from a fresh database with three records: BC1 today for WO1 batch
 * 3, BC2 two days ago for WO2, and BC3 ten days ago for WO3. Both label files are deleted first,
 * so whether a file exists shows what was printed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoScale.BLL;
using AutoScale.Business.Common.SystemClass;
using AutoScale.Forms;
using Xunit;

namespace AutoScale.Tests
{
    public class PrintBarcodeTests : ProgramFolder
    {
        static readonly string Labels = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MMicroScale01.txt");
        static readonly string Labels2D = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MMicroScale012DBarcode.txt");

        public PrintBarcodeTests()
        {
            Ui.FreshDatabase();
            Ui.SignIn("admin", "ADMIN");
            File.Delete(Labels);
            File.Delete(Labels2D);
            new BLL.Forms.B_MaterialAndBucket().AddPart("M1", "Sulfur", "SulfurA", "kg", 0, 0);
            new BLL.Forms.B_MaterialAndBucket().AddPart("M2", "Zinc", "ZincA", "kg", 0, 0);
            DbHelper.Execute("INSERT INTO Formulas (GUID, FormulaCode, FormulaName) VALUES ('F1', 'FC01', 'Tread'), ('F2', 'FC02', 'Side'), ('F1A', 'FC01A', 'TreadA')");
            // F1's entries put M2 (Zinc) at 1 and M1 (Sulfur) at 2, which gives the label's
            // material order Zinc Sulfur.
            DbHelper.Execute("INSERT INTO FormulaEntries (FormulaGUID, EntryNo, MaterialNo) VALUES ('F1', 2, 'M1'), ('F1', 1, 'M2'), ('F1A', 1, 'M1')");
            // WO2 alone has Authority 1, WO3 alone has an A formula, and only WO1 has a customer
            // order number.
            DbHelper.Execute("INSERT INTO WorkOrders (WorkOrderNo, FormulaGUID, FormulaGUIDA, CusWorkOrderNo, Authority) VALUES "
                + "('WO1', 'F1', '', 'C-010', '0'), ('WO2', 'F2', '', '', '1'), ('WO3', 'F1', 'F1A', '', '0')");
            Record("BC1", "WO1", 3, 0);
            Record("BC2", "WO2", 1, -2);
            Record("BC3", "WO3", 1, -10);
            // Loads the AppConfig rows into SysteSetting so printing uses the stored settings.
            new BLL.Forms.B_AppConfig().GetAppConfigList();
        }

        static void Record(string barcode, string workOrderNo, int batch, int days)
        {
            // Values go in column order: barcode, work order, batch, weight 12.5, and a time of
            // 09:00 on the day at the given offset.
            DbHelper.Execute("INSERT INTO WeighingRecords VALUES (@b, @wo, @batch, 12.5, @t)",
                "@b", barcode, "@wo", workOrderNo, "@batch", batch, "@t", DateTime.Today.AddDays(days).AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>Waits, pumping messages, until the query started off the UI thread has filled the grid.</summary>
        static string[] Shown(frm_PrintBarcode form)
        {
            // The short sleep lets the query start and disable the button before the loop checks
            // it; the loop then waits up to 400 × 25 ms, about ten seconds, while pumping
            // messages.
            Thread.Sleep(50);
            for (int i = 0; i < 400 && !Ui.Field<Button>(form, "btnQuery").Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(Ui.Field<Button>(form, "btnQuery").Enabled);
            return Ui.Field<DataGridView>(form, "dgvWeighing").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["WorkOrderNo"].Value.ToString()).ToArray();
        }

        static void Query(frm_PrintBarcode form, string workOrderNo, string formulaCode)
        {
            Ui.Field<TextBox>(form, "txtWorkOrderNo").Text = workOrderNo;
            Ui.Field<TextBox>(form, "txtFormulaCode").Text = formulaCode;
            Ui.Field<Button>(form, "btnQuery").PerformClick();
        }

        [Fact]
        public void DateRangeFillsTheTimesAndTheTextsNarrowTheQuery()
        {
            using (var form = new frm_PrintBarcode())
            {
                form.Show();
                // The default range shows only today's record.
                Assert.Equal(new[] { "WO1" }, Shown(form));

                // Range 3 runs from the start of two days ago to one second before tomorrow, so
                // BC2 joins. Rows come oldest first, and their headers number them 1 and 2.
                Ui.Field<ComboBox>(form, "cbDateRange").SelectedValue = "3";
                Assert.Equal(DateTime.Today.AddDays(-2), Ui.Field<DateTimePicker>(form, "dtpFrom").Value);
                Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), Ui.Field<DateTimePicker>(form, "dtpTo").Value);
                Assert.Equal(new[] { "WO2", "WO1" }, Shown(form));
                Assert.Equal(new object[] { "1", "2" }, Ui.Field<DataGridView>(form, "dgvWeighing").Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));

                Query(form, "WO2", "");
                Assert.Equal(new[] { "WO2" }, Shown(form));
                Query(form, "", "FC01");
                Assert.Equal(new[] { "WO1" }, Shown(form));
                // The prefix WO with % as the formula code finds nothing.
                Query(form, "WO", "%");
                Assert.Empty(Shown(form));

                // a query that fails is shown, and the button can start the next one
                DbHelper.Execute("ALTER TABLE WeighingRecords RENAME TO WeighingRecordsGone");
                using (var dialogs = new Dialogs())
                {
                    Query(form, "", "");
                    Shown(form);
                    Assert.Contains(dialogs.Messages, m => m.Contains("WeighingRecords"));
                }
            }
        }

        [Theory]
        [InlineData("someone", "MANAGER", "WO2")]
        [InlineData("someone", "OPERATOR", "WO3,WO1")]
        [InlineData("someone", "ADMIN", "WO3,WO2,WO1")]
        [InlineData("SAMPLEUSER", "OPERATOR", "WO3,WO2,WO1")]
        public void TheUsersGroupDecidesWhichOrdersShow(string user, string group, string orders)
        {
            // With range 30 all three records fall in range. MANAGER sees only the order with
            // Authority 1, OPERATOR only those with Authority 0, and ADMIN all of them. User
            // SAMPLEUSER sees all of them even in the OPERATOR group.
            Ui.SignIn(user, group);
            using (var form = new frm_PrintBarcode())
            {
                form.Show();
                Shown(form);
                Ui.Field<ComboBox>(form, "cbDateRange").SelectedValue = "30";
                Assert.Equal(orders.Split(','), Shown(form));
            }
        }

        static void Print(frm_PrintBarcode form, string workOrderNo, string copies)
        {
            // Waits for the load query, widens the range to 30 days, waits again, and selects only
            // the given order's row.
            Shown(form);
            Ui.Field<ComboBox>(form, "cbDateRange").SelectedValue = "30";
            Shown(form);
            DataGridView grid = Ui.Field<DataGridView>(form, "dgvWeighing");
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["WorkOrderNo"].Value.ToString() == workOrderNo).Selected = true;
            Ui.Field<TextBox>(form, "txtPages").Text = copies;
            Ui.Field<Button>(form, "btnPrint").PerformClick();
        }

        [Theory]
        [InlineData("OPERATOR", "WO1", "C-012\t3\tTread\tFC01\t\t12.5", "Zinc Sulfur")]
        [InlineData("OPERATOR", "WO3", "WO3\t1\tTread\tFC01\t\t12.5", "SulfurA")]
        [InlineData("LEVEL-1", "WO1", "C-012\t3\tTread\tFC01\t\t12.5", "")]
        public void ReprintSendsEachCopyWithTheMaterialNames(string group, string workOrderNo, string fields, string materials)
        {
            Ui.SignIn("someone", group);
            // Deleted first, so any text found must come from this print.
            string log = Path.Combine(Common.Log.LogFolder, "Barcode", DateTime.Now.ToString("yyyyMMdd") + "_PrintBarcode.txt");
            File.Delete(log);
            using (var form = new frm_PrintBarcode())
            using (var dialogs = new Dialogs())
            {
                form.Show();
                // Two copies give two lines in MMicroScale01.txt, each starting with the barcode
                // and ending with a tab and the material names. For WO1 the label carries C-012
                // for customer order C-010 at batch 3. WO3 has no customer order, so it carries
                // its own number, and because it has an A formula it shows the A name SulfurA.
                // LEVEL-1 gets no names.
                Print(form, workOrderNo, "2");
                Assert.Empty(dialogs.Messages);
            }
            string[] labels = File.ReadAllLines(Labels);
            Assert.Equal(2, labels.Length);
            Assert.All(labels, l => Assert.StartsWith("BC", l));
            Assert.All(labels, l => Assert.Contains(fields, l));
            Assert.All(labels, l => Assert.EndsWith("\t" + materials, l));
            // The day's barcode log records the copy count.
            Assert.Contains("份数2", File.ReadAllText(log));
        }

        [Fact]
        public void ACopyCountThatIsNotANumberPrintsNothing()
        {
            using (var form = new frm_PrintBarcode())
            {
                form.Show();
                Print(form, "WO1", "two");
                TextBox pages = Ui.Field<TextBox>(form, "txtPages");
                // The whole entry is selected so the user can retype it, and no label file is
                // written.
                Assert.Equal(pages.Text.Length, pages.SelectionLength);
            }
            Assert.False(File.Exists(Labels));
        }

        [Theory]
        [InlineData("Y", "2d", true)]
        [InlineData("Y", "A1", false)]
        [InlineData("N", "2D", false)]
        public void The2DTemplateNeedsBarcodeCreationAndTheFactory(string createBarcode, string factoryCode, bool twoD)
        {
            // The 2D file is used only when CreateBarcode is Y and the factory code matches 2D
            // regardless of case; otherwise the normal file is written.
            DbHelper.Execute("UPDATE AppConfig SET ConfigValue=@v WHERE ConfigKey='CreateBarcode'", "@v", createBarcode);
            DbHelper.Execute("UPDATE AppConfig SET ConfigValue=@v WHERE ConfigKey='FactoryCode'", "@v", factoryCode);
            new BLL.Forms.B_AppConfig().GetAppConfigList();
            try
            {
                using (var form = new frm_PrintBarcode())
                {
                    form.Show();
                    Print(form, "WO2", "1");
                }
                Assert.Equal(twoD, File.Exists(Labels2D));
                Assert.Equal(!twoD, File.Exists(Labels));
            }
            finally
            {
                // SysteSetting values are static and outlive the test, so they are reset here.
                SysteSetting.CreateBarcode = false;
                SysteSetting.FactoryCode = "";
            }
        }
    }
}
