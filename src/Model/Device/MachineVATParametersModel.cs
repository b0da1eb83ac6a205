namespace AutoScale.Model.Device
{
    /// <summary>
    /// The machine's VAT parameters as frm_MachineVATParameters saves them; the main window's
    /// derived windows act on them.
    /// </summary>
    public class MachineVATParametersModel { }
}
