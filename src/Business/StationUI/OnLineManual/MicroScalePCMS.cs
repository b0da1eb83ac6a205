/*
 * Declares two scale line classes, each deriving from ScaleLineState closed over itself.
 */
namespace AutoScale.Business.StationUI.OnLineManual
{
    public class MicroScalePCMS : ScaleLineState<MicroScalePCMS> { }

    public class MicroScale_2412PCMS : ScaleLineState<MicroScale_2412PCMS> { }
}
