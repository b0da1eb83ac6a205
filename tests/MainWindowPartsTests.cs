/*
 * Tests start-up pieces: the file that stores the empty bucket mode, the removal of old log files,
 * and the list of open work orders for this machine.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AutoScale.BLL;
using AutoScale.Business.Common.SystemClass;
using Xunit;

namespace AutoScale.Tests
{
    /// <summary>
    /// What the WPF start and main window call that runs under Mono.
    /// </summary>
    public class MainWindowPartsTests : ProgramFolder
    {
        [Fact]
        public void EmptyBucketModeIsStoredInItsXmlFile()
        {
            // Deleting the file first shows that saving creates it.
            File.Delete(Common.ConfigJudge.EmptyBucketCheckScaleModeFile);
            Common.ConfigJudge.SaveEmptyBucketCheckScaleMode(true);
            Assert.Equal("true", XDocument.Load(Common.ConfigJudge.EmptyBucketCheckScaleModeFile).Root.Value);
            Common.ConfigJudge.SaveEmptyBucketCheckScaleMode(false);
            // Saving writes XML/EmptyBucketCheckScaleMode.xml under the program folder, with a
            // root element of that name holding true or false.
            XElement root = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML/EmptyBucketCheckScaleMode.xml")).Root;
            Assert.Equal("EmptyBucketCheckScaleMode", root.Name.LocalName);
            Assert.Equal("false", root.Value);
        }

        [Fact]
        public void ClearLogsRemovesOnlyOldLogs()
        {
            Common.Log.GetIns().WriteErrorLog(new Exception("recent"), Common.Log.LogType.Error);
            string recent = Directory.GetFiles(Path.Combine(Common.Log.LogFolder, "Error")).First();
            string old = Path.Combine(Common.Log.LogFolder, "Barcode", "20200101_PrintBarcode.txt");
            string edge = Path.Combine(Common.Log.LogFolder, "Barcode", "20200102_PrintBarcode.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(old));
            File.WriteAllText(old, "old");
            File.WriteAllText(edge, "edge");
            // One file is aged one day past LogKeepDays and one is one day inside it. Both names
            // carry 2020 dates, so edge surviving shows that the last write time decides, not the
            // name.
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-Common.Mtd.LogKeepDays - 1));
            File.SetLastWriteTime(edge, DateTime.Now.AddDays(-Common.Mtd.LogKeepDays + 1));

            new Common.Mtd().ClearLogs();

            Assert.False(File.Exists(old));
            Assert.True(File.Exists(edge));
            Assert.True(File.Exists(recent));
        }

        [Fact]
        public void RefreshWorkOrderListHoldsThisMachinesOpenOrders()
        {
            Ui.FreshDatabase();
            Common.Mtd.MachineID = "1";
            // Of the four orders, only W1 and W2 are open on machine 1: W3 is finished and W4
            // belongs to machine 2.
            DbHelper.Execute("INSERT INTO WorkOrders (WorkOrderNo, ProductNo, OrderBatchNum, OrderWeight, MachineID, Finished) VALUES "
                + "('W2', 'FC01V1', 5, 12.5, '1', 0), ('W1', 'FC02V1', 2, 3, '1', 0), ('W3', 'FC01V1', 1, 1, '1', 1), ('W4', 'FC01V1', 1, 1, '2', 0)");
            new B_MainForm().TestDBConn();
            B_MainForm.RefreshWorkOrderList();
            // Calling twice shows that a refresh replaces the list rather than adding to it.
            B_MainForm.RefreshWorkOrderList();
            // W2 was inserted first but comes second, so the list is ordered by work order number,
            // and W2's weight of 12.5 sits at index 1.
            Assert.Equal(new[] { "W1", "W2" }, RealTimeValueMS.listWorkOrderNotifys.Select(o => o.WorkOrderNo));
            Assert.Equal(12.5m, RealTimeValueMS.listWorkOrderNotifys[1].OrderWeight);
            Assert.Empty(RealTimeValueMS.listMSWorkOrderNotifys);
        }
    }
}
