using AutoScale;
using UserAuthority.BLL;

namespace AutoFlow.MicroScale
{
    /// <summary>
    /// Main window for the MTBS communication (CommType 2): the station menu; each click goes to
    /// BaseWindow with the signed-in user's rights on that menu.
    /// </summary>
    public partial class AutoFlowMachine_MTBS : BaseWindow
    {
        public AutoFlowMachine_MTBS()
        {
            InitializeComponent();
            StationMenu.Fill(this, menu, code => OnMenuClickEvent(code, new B_Api().GetAuthByMenuNo(code)));
            Loaded += (s, e) => OnMenuInitLoad();
        }
    }
}
