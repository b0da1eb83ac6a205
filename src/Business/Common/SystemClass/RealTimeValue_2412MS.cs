/*
 * Holds process-wide live state used with MicroScale_2412PCMS: weighing, alarm, metering and
 * auto/manual notification objects, an error list, two work-order notification lists, the running
 * state, and the current batch and order. UpdateWorkOrderBatch advances the head of
 * MicroScale_2412PCMS.listWorkCommandModels to a reported batch and mirrors it into matching
 * MicroScale_2412PCMS.qScaleSchedulingModels entries. UpdateWorkOrderParameter flags the head
 * order for a formula update, and GetWorkOrderNo maps a barrel through
 * MicroScale_2412PCMS.ScaleIndex. Each method logs and swallows its own exceptions, so callers
 * never see a failure.
 */
using AutoScale.Business.PropertyUI;
using AutoScale.Business.StationUI;
using AutoScale.Business.StationUI.OnLineManual;
using Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace AutoScale.Business.Common.SystemClass
{
    public class RealTimeValue_2412MS
    {
        public static RealTimeWeighingNotify_2412MS RealTimeWeighing = new RealTimeWeighingNotify_2412MS();
        public static AlarmNotify_2412MS MachineAlarm = new AlarmNotify_2412MS();

        public static ObservableCollection<WeighingErrorNotify> listWeighingErrorNotifys = new ObservableCollection<WeighingErrorNotify>();

        public static AutoNotify AutoManualNotify = new AutoNotify();

        public static MSWorkOrderMeteringNotify msWorkOrderMeteringNotify = new MSWorkOrderMeteringNotify();

        public static ObservableCollection<MSWorkOrderNotify> listWorkOrderNotifys = new ObservableCollection<MSWorkOrderNotify>();
        /// <summary>
        /// Kept apart from listWorkOrderNotifys though it holds the same item type; this class
        /// creates both lists and never fills either.
        /// </summary>
        public static ObservableCollection<MSWorkOrderNotify> listMSWorkOrderNotifys = new ObservableCollection<MSWorkOrderNotify>();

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
        /// Acts only on the head command and returns nothing, so a non-matching order, an empty
        /// list or an older batch is dropped with no sign to the caller.
        /// </summary>
        public static void UpdateWorkOrderBatch(string WorkOrderNo, int Batch, bool isComplete)
        {
            try
            {
                if (MicroScale_2412PCMS.listWorkCommandModels.Count > 0)
                {
                    if (WorkOrderNo == MicroScale_2412PCMS.listWorkCommandModels[0].WorkOrderNo)
                    {
                        // Example with CurrentBatch 3 and Batch 10: 2 changes nothing, 5
                        // keeps the caller's isComplete, and 10 or more forces complete.
                        if (MicroScale_2412PCMS.listWorkCommandModels[0].CurrentBatch <= Batch)
                        {
                            //20201019 现场过胶重量到达误差范围以内即认为工单已完成，当前线退出工单
                            if (MicroScale_2412PCMS.listWorkCommandModels[0].Batch > Batch)
                                MicroScale_2412PCMS.listWorkCommandModels[0].isComplete = isComplete;
                            else
                            {
                                // Completion is forced once the report reaches the order's total,
                                // whatever the caller passed.
                                MicroScale_2412PCMS.listWorkCommandModels[0].isComplete = true; //下一车配方也等于当前配方，将隐藏计量快
                            }

                            // The line is now at the reported batch; Batch stays the order's total.
                            MicroScale_2412PCMS.listWorkCommandModels[0].CurrentBatch = Batch;
                            //更新列表
                            for (int i = 0; i < MicroScale_2412PCMS.qScaleSchedulingModels.Count; i++)
                            {
                                if (MicroScale_2412PCMS.qScaleSchedulingModels.ElementAt(i).WorkOrderNo == WorkOrderNo)
                                {
                                    // The entry's Batch gets the reported number, the same value
                                    // that went to CurrentBatch on the command model.
                                    MicroScale_2412PCMS.qScaleSchedulingModels.ElementAt(i).Batch = Batch;
                                    // Read after the choice above, so a forced completion reaches
                                    // every entry with this order number.
                                    MicroScale_2412PCMS.qScaleSchedulingModels.ElementAt(i).isComplete = MicroScale_2412PCMS.listWorkCommandModels[0].isComplete;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.GetIns().WriteErrorLog(ex, Log.LogType.RunAlarm);
            }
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
                // Accepts barrels 1 to 24, so the index runs from 1 to 12; barrel 24 gives
                // Ceiling(12.0) = 12 and reads ScaleIndex[11].
                if (BarrelNo > 24 || BarrelNo <= 0) return "";
                int index = (int)Math.Ceiling(BarrelNo / 2.0);
                if (MicroScale_2412PCMS.qScaleSchedulingModels.Count >= index)
                {
                    if (MicroScale_2412PCMS.ScaleIndex.Count() > index - 1)
                    {
                        // A ScaleIndex value outside the scheduling list throws; the catch logs it
                        // and returns an empty string.
                        return MicroScale_2412PCMS.qScaleSchedulingModels.ElementAt(MicroScale_2412PCMS.ScaleIndex[index - 1]).WorkOrderNo;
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
                if (MicroScale_2412PCMS.listWorkCommandModels.Count > 0)
                {
                    // Only the head command is compared, so any other order in the list is left
                    // unflagged.
                    if (WorkOrderNo == MicroScale_2412PCMS.listWorkCommandModels[0].WorkOrderNo)
                    {
                        MicroScale_2412PCMS.listWorkCommandModels[0].UpdateFormula = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.GetIns().WriteErrorLog(ex, Log.LogType.RunAlarm);
            }
        }
    }
}
