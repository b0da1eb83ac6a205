using AutoScale.Business.CustomModel;
using AutoScale.Business.PropertyUI;
using System.Collections.Generic;

namespace AutoScale.Business.StationUI
{
    /// <summary>
    /// The run-time lists of one scale line. Each line derives from it with itself as TLine, so
    /// every line keeps statics of its own.
    /// </summary>
    public abstract class ScaleLineState<TLine>
    {
        /// <summary>Work orders of the line; element 0 is the running one.</summary>
        public static List<WorkCommandModel> listWorkCommandModels = new List<WorkCommandModel>();
        /// <summary>The line's schedule.</summary>
        public static Queue<ScaleSchedulingNotify> qScaleSchedulingModels = new Queue<ScaleSchedulingNotify>();
        /// <summary>Schedule position of each scale index (barrels 1 and 2 are index 1).</summary>
        public static int[] ScaleIndex = new int[0];
    }

    public class MicroScale : ScaleLineState<MicroScale> { }

    public class MicroScale_2412 : ScaleLineState<MicroScale_2412> { }
}
