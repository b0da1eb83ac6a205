namespace AutoScale.Business.CustomModel
{
    /// <summary>
    /// The work order a scale line runs: element 0 of a line's listWorkCommandModels is the running one.
    /// </summary>
    public class WorkCommandModel
    {
        public string WorkOrderNo { get; set; }
        /// <summary>The batch the line is at; reports below it are stale.</summary>
        public int CurrentBatch { get; set; }
        /// <summary>The batch total of the order.</summary>
        public int Batch { get; set; }
        public bool isComplete { get; set; }
        /// <summary>Set when the order's formula was changed while it runs.</summary>
        public bool UpdateFormula { get; set; }
    }

    /// <summary>
    /// Parameters of manual weighing on the MicroScalePCMS line.
    /// </summary>
    public class ManualWeightingParameter { }
}
