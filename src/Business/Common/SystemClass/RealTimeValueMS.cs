/*
 * Holds process-wide live state used with MicroScalePCMS: manual weighing parameters, weighing,
 * alarm, metering and auto/manual notification objects, an error list, two work-order notification
 * lists, the running state, the current batch and order, and an order number for barcode printing.
 * UpdateWorkOrderBatch advances the head of MicroScalePCMS.listWorkCommandModels to a reported
 * batch and mirrors it into matching MicroScalePCMS.qScaleSchedulingModels entries.
 * UpdateWorkOrderParameter flags the head order's formula for update, and GetWorkOrderNo maps a
 * barrel through MicroScalePCMS.ScaleIndex. Each method logs and swallows its own exceptions.
 */
using AutoScale.Business.CustomModel;
using AutoScale.Business.PropertyUI;
using AutoScale.Business.StationUI;
using AutoScale.Business.StationUI.OnLineManual;
using Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace AutoScale.Business.Common.SystemClass
{
    public class RealTimeValueMS
    {
        public static ManualWeightingParameter manualWeightingParameter = new ManualWeightingParameter();
        public static MSRealTimeWeighingNotify RealTimeWeighing = new MSRealTimeWeighingNotify();
        public static AlarmNotifyMS MachineAlarm = new AlarmNotifyMS();

        public static ObservableCollection<WeighingErrorNotify> listWeighingErrorNotifys = new ObservableCollection<WeighingErrorNotify>();

        public static AutoNotify AutoManualNotify = new AutoNotify();

        public static MSWorkOrderMeteringNotify msWorkOrderMeteringNotify = new MSWorkOrderMeteringNotify();

        public static ObservableCollection<MSWorkOrderNotify> listWorkOrderNotifys = new ObservableCollection<MSWorkOrderNotify>();
        /// <summary>
        /// A second list with the same item type as listWorkOrderNotifys; this class creates both
        /// lists and never fills either.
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
        /// Starts empty, and nothing in this class sets it.
        /// </summary>
        public static string PrintBarcodeWorkOrderNo = "";
        /// <summary>
        /// Starts as StateMachine.Error until other code assigns a state.
        /// </summary>
        public static StateMachine runningState = StateMachine.Error;

        /// <summary>
        /// Unlike the RealTimeValue version, this returns nothing, so callers cannot tell whether
        /// the report was applied; a non-matching order, a batch below CurrentBatch or an empty
        /// list is silently ignored.
        /// </summary>
        public static void UpdateWorkOrderBatch(string WorkOrderNo, int Batch, bool isComplete)
        {
            try
            {
                if (MicroScalePCMS.listWorkCommandModels.Count > 0)
                {
                    if (WorkOrderNo == MicroScalePCMS.listWorkCommandModels[0].WorkOrderNo)
                    {
                        // Example with CurrentBatch 3 and Batch 10: a report of 2 changes nothing,
                        // 5 keeps the caller's isComplete, and 10 or more forces complete.
                        if (MicroScalePCMS.listWorkCommandModels[0].CurrentBatch <= Batch)
                        {
                            //20201019 现场过胶重量到达误差范围以内即认为工单已完成，当前线退出工单
                            if (MicroScalePCMS.listWorkCommandModels[0].Batch > Batch)
                                MicroScalePCMS.listWorkCommandModels[0].isComplete = isComplete;
                            else
                            {
                                // Reaching the order's total forces completion, whatever the
                                // caller passed.
                                MicroScalePCMS.listWorkCommandModels[0].isComplete = true; //下一车配方也等于当前配方，将隐藏计量快
                            }

                            // The line is now at the reported batch; Batch stays the order's total.
                            MicroScalePCMS.listWorkCommandModels[0].CurrentBatch = Batch;
                            //更新列表
                            for (int i = 0; i < MicroScalePCMS.qScaleSchedulingModels.Count; i++)
                            {
                                if (MicroScalePCMS.qScaleSchedulingModels.ElementAt(i).WorkOrderNo == WorkOrderNo)
                                {
                                    // The scheduling entry's Batch takes the reported number, the
                                    // same value that went to CurrentBatch on the command model;
                                    // isComplete is read back after the choice above.
                                    MicroScalePCMS.qScaleSchedulingModels.ElementAt(i).Batch = Batch;
                                    MicroScalePCMS.qScaleSchedulingModels.ElementAt(i).isComplete = MicroScalePCMS.listWorkCommandModels[0].isComplete;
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
                // Barrels outside 1 to 20 return an empty string.
                if (BarrelNo > 20 || BarrelNo <= 0) return "";
                // Pairs of barrels share a 1-based slot: barrel 9 gives Ceiling(4.5) = 5 and is
                // read from ScaleIndex[4].
                int index = (int)Math.Ceiling(BarrelNo / 2.0);
                if (MicroScalePCMS.qScaleSchedulingModels.Count >= index)
                {
                    if (MicroScalePCMS.ScaleIndex.Count() > index - 1)
                    {
                        // ScaleIndex supplies the list position; a position outside the scheduling
                        // list throws, and the catch logs it and returns an empty string.
                        return MicroScalePCMS.qScaleSchedulingModels.ElementAt(MicroScalePCMS.ScaleIndex[index - 1]).WorkOrderNo;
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
                if (MicroScalePCMS.listWorkCommandModels.Count > 0)
                {
                    // Only the head command is compared, so another order in the list is never
                    // flagged.
                    if (WorkOrderNo == MicroScalePCMS.listWorkCommandModels[0].WorkOrderNo)
                    {
                        MicroScalePCMS.listWorkCommandModels[0].UpdateFormula = true;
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
