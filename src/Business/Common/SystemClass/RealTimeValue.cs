/*
 * Holds process-wide live state around MicroScale's lists: shared weighing, alarm and auto/manual
 * notification objects, error lists, a running state, and current batch and order fields,
 * including one pair for each of eight lines. UpdateWorkOrderBatch moves the head of
 * MicroScale.listWorkCommandModels to a reported batch, decides whether it is complete and copies
 * both to matching entries of MicroScale.qScaleSchedulingModels. UpdateWorkOrderParameter flags
 * that head order for a formula update, and GetWorkOrderNo maps a barrel number through
 * MicroScale.ScaleIndex to a scheduled order. Every method catches and logs its own exceptions.
 */
using AutoScale.Business.PropertyUI;
using AutoScale.Business.StationUI;
using Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace AutoScale.Business.Common.SystemClass
{
    public class RealTimeValue
    {
        /// <summary>
        /// These fields are public and not readonly, so if one is replaced, code that kept the old
        /// reference keeps the old object.
        /// </summary>
        public static RealTimeWeighingNotify RealTimeWeighing = new RealTimeWeighingNotify();
        public static AlarmNotify MachineAlarm = new AlarmNotify();

        public static ObservableCollection<WeighingErrorNotify> listWeighingErrorNotifys = new ObservableCollection<WeighingErrorNotify>();

        public static AutoNotify AutoManualNotify = new AutoNotify();

        public static ObservableCollection<ErrorListNotify> AlarmLists = new ObservableCollection<ErrorListNotify>();

        /// <summary>
        /// 当前料批，生产中
        /// </summary>
        public static int CurrentBatch = 0;
        /// <summary>
        /// 当前订单号，生产中
        /// </summary>
        public static string CurrentWorkOrderNo = "";
        /// <summary>
        /// Starts as StateMachine.Error until other code assigns a state.
        /// </summary>
        public static StateMachine runningState = StateMachine.Error;

        /// <summary>
        /// Returns true only when the list is non-empty, WorkOrderNo matches the head command and
        /// Batch is at least its CurrentBatch; every other case returns false, and an exception is
        /// logged and also gives false. Example with head CurrentBatch 4 and Batch 12: a report of
        /// 6 with isComplete false leaves the order incomplete, sets CurrentBatch to 6 and returns
        /// true, while a report of 3 returns false.
        /// </summary>
        public static bool UpdateWorkOrderBatch(string WorkOrderNo, int Batch, bool isComplete)
        {
            bool rs = false;
            try
            {
                if (MicroScale.listWorkCommandModels.Count > 0)
                {
                    if (WorkOrderNo == MicroScale.listWorkCommandModels[0].WorkOrderNo)
                    {
                        // Equal batches pass, so a repeated report re-applies isComplete without
                        // moving forward.
                        if (MicroScale.listWorkCommandModels[0].CurrentBatch <= Batch)
                        {
                            //20201019 现场过胶重量到达误差范围以内即认为工单已完成，当前线退出工单
                            if (MicroScale.listWorkCommandModels[0].Batch > Batch)
                                MicroScale.listWorkCommandModels[0].isComplete = isComplete;
                            else
                            {
                                // Reaching or passing the order's total Batch forces completion,
                                // whatever the caller passed.
                                MicroScale.listWorkCommandModels[0].isComplete = true; //下一车配方也等于当前配方，将隐藏计量快
                            }

                            // The line is now at the reported batch; Batch stays the order's total.
                            MicroScale.listWorkCommandModels[0].CurrentBatch = Batch;
                            //更新列表
                            for (int i = 0; i < MicroScale.qScaleSchedulingModels.Count; i++)
                            {
                                if (MicroScale.qScaleSchedulingModels.ElementAt(i).WorkOrderNo == WorkOrderNo)
                                {
                                    // The scheduling entry's Batch receives the reported number,
                                    // while on the command model the same number goes to
                                    // CurrentBatch.
                                    MicroScale.qScaleSchedulingModels.ElementAt(i).Batch = Batch;
                                    // Read back from the command model after the choice above, so
                                    // a forced completion also reaches every matching entry.
                                    MicroScale.qScaleSchedulingModels.ElementAt(i).isComplete = MicroScale.listWorkCommandModels[0].isComplete;
                                }
                            }


                            rs = true;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.GetIns().WriteErrorLog(ex, Log.LogType.RunAlarm);
            }

            return rs;
        }

        /// <summary>
        /// This is a public delegate field, not an event: a plain assignment replaces any earlier
        /// handler, and += chains several.
        /// </summary>
        public delegate void UpdateWorkOrderBatchSWSEventArgs(string MachineID, string WorkOrderNo, int Batch, bool isComplete);
        public static UpdateWorkOrderBatchSWSEventArgs UpdateWorkOrderBatchSWS;
        public static void UpdateWorkOrderBatch_SWS(string MachineID, string WorkOrderNo, int Batch, bool isComplete)
        {
            // Does nothing when no handler is assigned; otherwise the handler runs synchronously
            // on the caller's thread.
            if (UpdateWorkOrderBatchSWS != null) UpdateWorkOrderBatchSWS(MachineID, WorkOrderNo, Batch, isComplete);
        }

        /// <summary>
        /// 通过斗车号获取生产中的订单号 废弃
        /// </summary>
        /// <param name="BarrelNo"></param>
        /// <returns></returns>
        public static string GetWorkOrderNo(int BarrelNo)
        {
            try
            {
                // Only barrels 1 to 20 are accepted; anything else returns an empty string.
                if (BarrelNo > 20 || BarrelNo <= 0) return "";
                // Two barrels share one 1-based slot: barrels 1 and 2 give index 1, and barrel 7
                // gives Ceiling(3.5) = 4.
                int index = (int)Math.Ceiling(BarrelNo / 2.0);
                if (MicroScale.qScaleSchedulingModels.Count >= index)
                {
                    if (MicroScale.ScaleIndex.Count() > index - 1)
                    {
                        // ScaleIndex turns the slot into a position in the scheduling list, so
                        // barrel 7 reads ScaleIndex[3]; a position outside the list throws into
                        // the catch, which logs it and returns an empty string.
                        return MicroScale.qScaleSchedulingModels.ElementAt(MicroScale.ScaleIndex[index - 1]).WorkOrderNo;
                    }
                    else
                        return "";
                }
                else return "";
            }
            catch (Exception ex)
            {
                Log.GetIns().WriteErrorLog(ex, Log.LogType.RunAlarm);
                return "";
            }
        }

        /// <summary>
        /// 修改工单配方
        /// </summary>
        /// <param name="WorkOrderNo"></param>
        public static void UpdateWorkOrderParameter(string WorkOrderNo)
        {
            try
            {
                if (MicroScale.listWorkCommandModels.Count > 0)
                {
                    // Only the head command is compared, so an order further down the list is
                    // never flagged.
                    if (WorkOrderNo == MicroScale.listWorkCommandModels[0].WorkOrderNo)
                    {
                        MicroScale.listWorkCommandModels[0].UpdateFormula = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetIns().WriteErrorLog(ex, Log.LogType.RunAlarm);
            }
        }

        /// <summary>
        /// 1线生产中订单料批
        /// </summary>
        public static int CurrentBatch_1 = 0;
        /// <summary>
        /// 1线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_1 = "";
        /// <summary>
        /// 2线生产中订单料批
        /// </summary>
        public static int CurrentBatch_2 = 0;
        /// <summary>
        /// 2线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_2 = "";
        /// <summary>
        /// 3线生产中订单料批
        /// </summary>
        public static int CurrentBatch_3 = 0;
        /// <summary>
        /// 3线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_3 = "";
        /// <summary>
        /// 4线生产中订单料批
        /// </summary>
        public static int CurrentBatch_4 = 0;
        /// <summary>
        /// 4线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_4 = "";
        /// <summary>
        /// 5线生产中订单料批
        /// </summary>
        public static int CurrentBatch_5 = 0;
        /// <summary>
        /// 5线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_5 = "";
        /// <summary>
        /// 6线生产中订单料批
        /// </summary>
        public static int CurrentBatch_6 = 0;
        /// <summary>
        /// 6线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_6 = "";
        /// <summary>
        /// 7线生产中订单料批
        /// </summary>
        public static int CurrentBatch_7 = 0;
        /// <summary>
        /// 7线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_7 = "";
        /// <summary>
        /// 8线生产中订单料批
        /// </summary>
        public static int CurrentBatch_8 = 0;
        /// <summary>
        /// 8线生产中订单号
        /// </summary>
        public static string CurrentWorkOrderNo_8 = "";

    }
}
