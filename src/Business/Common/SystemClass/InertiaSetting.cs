/*
 * Loads three feed angles, their three maximums, BeltValve and InchOff from the Flow section of
 * Inertia.ini in the application base directory into static decimal properties, and also holds one
 * shared SoftDogNotify object. The load runs once in the static constructor, which the runtime
 * triggers on first access to any InertiaSetting member, so the values are set before that first
 * read returns; the public setters let other code overwrite them later.
 */
using System;

namespace AutoScale.Business.Common.SystemClass
{
    public class InertiaSetting
    {
        /// <summary>
        /// 一级喂料角度
        /// </summary>
        public static decimal FirstAngle { get; set; }
        /// <summary>
        /// 二级喂料角度
        /// </summary>
        public static decimal SecondAngle { get; set; }
        /// <summary>
        /// 三级喂料角度
        /// </summary>
        public static decimal ThirdAngle { get; set; }

        /// <summary>
        /// 一级最大喂料角度
        /// </summary>
        public static decimal MaxFirstAngle { get; set; }
        /// <summary>
        /// 二级最大喂料角度
        /// </summary>
        public static decimal MaxSecondAngle { get; set; }
        /// <summary>
        /// 三级最大喂料角度
        /// </summary>
        public static decimal MaxThirdAngle { get; set; }

        /// <summary>
        /// 皮带阀门
        /// </summary>
        public static decimal BeltValve { get; set; }

        /// <summary>
        /// 点动开关
        /// </summary>
        public static decimal InchOff { get; set; }


        /// <summary>
        /// All eight keys are read before any is parsed, and parsing then goes in the order below,
        /// so if one throws, properties assigned before it keep their values and the rest stay 0.
        /// </summary>
        static InertiaSetting()
        {
            try
            {
                string sfa = global::Common.INIHelper.Read("Flow", "FirstAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");
                string ssa = global::Common.INIHelper.Read("Flow", "SecondAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");
                string sta = global::Common.INIHelper.Read("Flow", "ThirdAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");

                string smfa = global::Common.INIHelper.Read("Flow", "MaxFirstAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");
                string smsa = global::Common.INIHelper.Read("Flow", "MaxSecondAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");
                string smta = global::Common.INIHelper.Read("Flow", "MaxThirdAngle", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");

                string sbv = global::Common.INIHelper.Read("Flow", "BeltValve", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");

                string soff = global::Common.INIHelper.Read("Flow", "InchOff", AppDomain.CurrentDomain.BaseDirectory + "Inertia.ini");

                // decimal.Parse uses the current culture's number format, so the decimal separator
                // in the file must match the machine's culture.
                FirstAngle = decimal.Parse(sfa);
                SecondAngle = decimal.Parse(ssa);
                ThirdAngle = decimal.Parse(sta);

                MaxFirstAngle = decimal.Parse(smfa);
                MaxSecondAngle = decimal.Parse(smsa);
                MaxThirdAngle = decimal.Parse(smta);

                InchOff = decimal.Parse(soff);
                BeltValve = decimal.Parse(sbv);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so type initialization still succeeds and
                // no later access throws.
                global::Common.Log.GetIns().WriteErrorLog(ex, global::Common.Log.LogType.SysAlarm);
            }
        }
    }

    /// <summary>
    /// One process-wide SoftDogNotify instance, created when this type is first used; the field is
    /// public and not readonly, so any code can replace it.
    /// </summary>
    public class RealTimeSoftDogValue
    {
        public static PropertyUI.SoftDogNotify RealTimeSoftDogNotify = new PropertyUI.SoftDogNotify();
    }
}
