using AutoScale;
using UserAuthority.BLL;

namespace AutoFlow.MicroScale
{
    /// <summary>
    /// Main window for GEM communication (CommType 0): the station menu; each click goes to
    /// BaseWindow with the signed-in user's rights on that menu.
    /// </summary>
    public partial class AutoFlowMachine : BaseWindow
    {
        public AutoFlowMachine()
        {
            InitializeComponent();
            StationMenu.Fill(this, menu, code => OnMenuClickEvent(code, new B_Api().GetAuthByMenuNo(code)));
            Loaded += (s, e) => OnMenuInitLoad();
        }
    }
}
