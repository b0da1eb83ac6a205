namespace AutoScale.Business.PropertyUI
{
    // The notify objects that the scale lines share through RealTimeValue*. The main window's
    // views bind to them; only what this program reads or writes is declared.

    public class RealTimeWeighingNotify { }
    public class RealTimeWeighingNotify_2412 { }
    public class RealTimeWeighingNotify_2412MS { }
    public class MSRealTimeWeighingNotify { }
    public class AlarmNotify { }
    public class AlarmNotify_2412 { }
    public class AlarmNotify_2412MS { }
    public class AlarmNotifyMS { }
    public class WeighingErrorNotify { }
    public class ErrorListNotify { }
    public class AutoNotify { }
    public class MSWorkOrderMeteringNotify { }

    /// <summary>
    /// One open work order of this machine, as the main window lists it.
    /// </summary>
    public class MSWorkOrderNotify
    {
        public string WorkOrderNo { get; set; }
        public string ProductNo { get; set; }
        public int OrderBatchNum { get; set; }
        public decimal OrderWeight { get; set; }
    }

    /// <summary>
    /// One entry of a scale line's schedule.
    /// </summary>
    public class ScaleSchedulingNotify
    {
        public string WorkOrderNo { get; set; }
        public int Batch { get; set; }
        public bool isComplete { get; set; }
    }

    /// <summary>
    /// State of the licence dongle check; isInitLoad marks the check made at start.
    /// </summary>
    public class SoftDogNotify
    {
        public bool isInitLoad { get; set; }
    }

    public enum StateMachine
    {
        Error
    }
}
