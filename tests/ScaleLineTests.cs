/*
 * Runs one set of xUnit theories against four scale lines. Each line is reached through a Line
 * that wraps the static order list, scheduling queue and ScaleIndex of its ScaleLineState<T>,
 * along with the line's batch, lookup and parameter entry points. That state is static and shared
 * across tests, so every test first clears or rebuilds the collections it reads. The handler test
 * also detaches its handler before asserting. Running seeds one running order and a three-entry
 * schedule, so batch reports, barrel lookups and formula flags can be checked against known
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoScale.Business.Common.SystemClass;
using AutoScale.Business.CustomModel;
using AutoScale.Business.PropertyUI;
using AutoScale.Business.StationUI;
using AutoScale.Business.StationUI.OnLineManual;
using Xunit;

namespace AutoScale.Tests
{
    /// <summary>
    /// The four scale lines share one set of rules on their own statics.
    /// </summary>
    public class ScaleLineTests : ProgramFolder
    {
        /// <summary>
        /// Gathers one line's static collections and entry points so each theory body is written
        /// once; ToString returns Name so each theory case is labelled by its line.
        /// </summary>
        public class Line
        {
            public string Name;
            public List<WorkCommandModel> Orders;
            public Queue<ScaleSchedulingNotify> Schedule;
            public Action<int[]> SetIndex;
            public Func<string, int, bool, bool?> Update;
            public Func<int, string> GetWorkOrderNo;
            public Action<string> UpdateParameter;
            /// <summary>
            /// Highest barrel number the line serves; the lookup test expects barrel Barrels + 1 to
            /// find no order.
            /// </summary>
            public int Barrels;
            public override string ToString() { return Name; }
        }

        static Line Make<T>(string name, int barrels, Func<string, int, bool, bool?> update, Func<int, string> get, Action<string> parameter)
            where T : ScaleLineState<T>
        {
            // Orders and Schedule are taken straight from the statics, and the tests rely on them
            // being the collections the line's methods read, so clearing them through the Line
            // clears the line.
            return new Line
            {
                Name = name, Barrels = barrels, Update = update, GetWorkOrderNo = get, UpdateParameter = parameter,
                Orders = ScaleLineState<T>.listWorkCommandModels,
                Schedule = ScaleLineState<T>.qScaleSchedulingModels,
                SetIndex = i => ScaleLineState<T>.ScaleIndex = i,
            };
        }

        public static IEnumerable<object[]> Lines()
        {
            yield return new object[] { Make<MicroScale>("RealTimeValue", 20, (w, b, c) => RealTimeValue.UpdateWorkOrderBatch(w, b, c), RealTimeValue.GetWorkOrderNo, RealTimeValue.UpdateWorkOrderParameter) };
            // Only the first line's UpdateWorkOrderBatch yields a value. The other three are
            // wrapped to return null, so for them the NotEqual(true) and NotEqual(false) checks
            // always pass and the state assertions carry the test.
            yield return new object[] { Make<MicroScalePCMS>("RealTimeValueMS", 20, (w, b, c) => { RealTimeValueMS.UpdateWorkOrderBatch(w, b, c); return null; }, RealTimeValueMS.GetWorkOrderNo, RealTimeValueMS.UpdateWorkOrderParameter) };
            yield return new object[] { Make<MicroScale_2412>("RealTimeValue_2412", 24, (w, b, c) => { RealTimeValue_2412.UpdateWorkOrderBatch(w, b, c); return null; }, RealTimeValue_2412.GetWorkOrderNo, RealTimeValue_2412.UpdateWorkOrderParameter) };
            yield return new object[] { Make<MicroScale_2412PCMS>("RealTimeValue_2412MS", 24, (w, b, c) => { RealTimeValue_2412MS.UpdateWorkOrderBatch(w, b, c); return null; }, RealTimeValue_2412MS.GetWorkOrderNo, RealTimeValue_2412MS.UpdateWorkOrderParameter) };
        }

        static void Running(Line line, string workOrderNo, int currentBatch, int batch)
        {
            line.Orders.Clear();
            line.Orders.Add(new WorkCommandModel { WorkOrderNo = workOrderNo, CurrentBatch = currentBatch, Batch = batch });
            line.Schedule.Clear();
            // The order appears twice in the schedule, around an OTHER entry, so a test can see
            // that every matching entry changes and a non-matching one does not.
            foreach (string wo in new[] { workOrderNo, "OTHER", workOrderNo })
                line.Schedule.Enqueue(new ScaleSchedulingNotify { WorkOrderNo = wo, Batch = 1 });
        }

        [Theory, MemberData(nameof(Lines))]
        public void BatchReportsFollowTheRunningOrder(Line line)
        {
            // WO1 starts at batch 3 of 10; the order reference taken next sees the updates made in
            // place.
            Running(line, "WO1", 3, 10);
            var order = line.Orders[0];

            // stale: below the current batch
            Assert.NotEqual(true, line.Update("WO1", 2, true));
            Assert.Equal(10, order.Batch);
            Assert.False(order.isComplete);

            // another order than the running one
            Assert.NotEqual(true, line.Update("WO9", 5, true));
            Assert.Equal(10, order.Batch);

            // below the total keeps the caller's completion and moves the line on; matching
            // schedule entries follow
            Assert.NotEqual(false, line.Update("WO1", 5, false));
            Assert.Equal(10, order.Batch);
            Assert.Equal(5, order.CurrentBatch);
            Assert.False(order.isComplete);
            Assert.Equal(new[] { 5, 1, 5 }, line.Schedule.Select(s => s.Batch));

            // the next batches, still below the total, do not complete the order
            Assert.NotEqual(false, line.Update("WO1", 6, false));
            Assert.False(order.isComplete);
            // Once the order is at batch 6, a report of 4 is stale and CurrentBatch stays 6.
            Assert.NotEqual(true, line.Update("WO1", 4, true));
            Assert.Equal(6, order.CurrentBatch);

            // at the total completes, whatever the caller says
            Running(line, "WO1", 3, 10);
            Assert.NotEqual(false, line.Update("WO1", 10, false));
            Assert.True(line.Orders[0].isComplete);
            Assert.Equal(new[] { true, false, true }, line.Schedule.Select(s => s.isComplete));
        }

        [Theory, MemberData(nameof(Lines))]
        public void BatchReportOnAnEmptyLineChangesNothing(Line line)
        {
            line.Orders.Clear();
            line.Schedule.Clear();
            Assert.NotEqual(true, line.Update("WO1", 5, true));
        }

        [Theory, MemberData(nameof(Lines))]
        public void BarrelsMapToOrdersThroughScaleIndex(Line line)
        {
            line.Schedule.Clear();
            foreach (string wo in new[] { "WO-A", "WO-B", "WO-C" })
                line.Schedule.Enqueue(new ScaleSchedulingNotify { WorkOrderNo = wo });
            line.SetIndex(new[] { 2, 0, 1 });

            // The expected values fit two barrels per ScaleIndex slot. Barrels 1 and 2 use slot 0
            // (schedule entry 2, WO-C), barrel 3 uses slot 1 (entry 0, WO-A), barrel 6 uses slot 2
            // (entry 1, WO-B), and barrel 7 would need a fourth slot.
            Assert.Equal("WO-C", line.GetWorkOrderNo(1));
            Assert.Equal("WO-C", line.GetWorkOrderNo(2));
            Assert.Equal("WO-A", line.GetWorkOrderNo(3));
            Assert.Equal("WO-B", line.GetWorkOrderNo(6));
            Assert.Equal("", line.GetWorkOrderNo(7));                // past the schedule
            Assert.Equal("", line.GetWorkOrderNo(0));
            Assert.Equal("", line.GetWorkOrderNo(line.Barrels + 1));

            line.SetIndex(new[] { 5 });                                // points past the schedule
            Assert.Equal("", line.GetWorkOrderNo(1));
        }

        [Theory, MemberData(nameof(Lines))]
        public void FormulaChangeFlagsOnlyTheRunningOrder(Line line)
        {
            Running(line, "WO1", 1, 5);
            line.UpdateParameter("WO2");
            Assert.False(line.Orders[0].UpdateFormula);
            line.UpdateParameter("WO1");
            Assert.True(line.Orders[0].UpdateFormula);
        }

        [Fact]
        public void SwsReportIsHandedToTheAttachedHandler()
        {
            // Cleared first so a handler left on the static cannot catch this call, which must do
            // nothing when no handler is attached.
            RealTimeValue.UpdateWorkOrderBatchSWS = null;
            RealTimeValue.UpdateWorkOrderBatch_SWS("1", "WO1", 2, true);   // nobody attached: nothing happens

            string seen = null;
            RealTimeValue.UpdateWorkOrderBatchSWS = (m, w, b, c) => seen = m + "/" + w + "/" + b + "/" + c;
            RealTimeValue.UpdateWorkOrderBatch_SWS("1", "WO1", 2, true);
            // Detached before asserting so a failed assertion cannot leave the handler on the
            // shared static.
            RealTimeValue.UpdateWorkOrderBatchSWS = null;
            Assert.Equal("1/WO1/2/True", seen);
        }
    }
}
