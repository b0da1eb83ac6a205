// Stand-in for UserAuthority, the maker's sign-in service (users, groups, rights and their screens),
// which cannot be had here. Users and rights come from the Users and GroupAuth tables of the
// program's database; sign-in asks only for a user name. The user screens are empty dialogs.
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using AutoScale.BLL;
using UserAuthority.Model;

namespace UserAuthority.Common
{
    public class Mtd
    {
        /// <summary>Blank before sign-in.</summary>
        public static string UserName = "";
        /// <summary>Blank before sign-in.</summary>
        public static string UserGroupNo = "";

        private static string language;
        /// <summary>The user's language; the program's Language setting until one is chosen.</summary>
        public static string Language
        {
            get { return language ?? global::Common.Mtd.Language; }
            set { language = value; }
        }
    }
}

namespace UserAuthority.Model
{
    public class AuthModel
    {
        public string AuthNo { get; set; }
    }
}

namespace UserAuthority.BLL
{
    public class B_Api
    {
        /// <summary>
        /// Asks for a user name and signs that user in with the group the Users table gives; an unknown
        /// name is refused and the signed-in user stays.
        /// </summary>
        public void Login()
        {
            using (Form box = new Form { Text = "Login", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(240, 70) })
            {
                TextBox txtUser = new TextBox { Name = "txtUser", Left = 10, Top = 10, Width = 220 };
                Button btnOK = new Button { Text = "OK", Left = 155, Top = 38, DialogResult = DialogResult.OK };
                box.Controls.AddRange(new Control[] { txtUser, btnOK });
                box.AcceptButton = btnOK;
                if (box.ShowDialog() != DialogResult.OK) return;
                DataTable user = DbHelper.Query("SELECT UserName, GroupNo FROM Users WHERE UserName=@u", "@u", txtUser.Text.Trim());
                if (user.Rows.Count == 0)
                {
                    MessageBox.Show("Unknown user");
                    return;
                }
                Common.Mtd.UserName = user.Rows[0]["UserName"].ToString();
                Common.Mtd.UserGroupNo = user.Rows[0]["GroupNo"].ToString();
            }
        }

        public void Logout()
        {
            Common.Mtd.UserName = "";
            Common.Mtd.UserGroupNo = "";
        }

        /// <summary>
        /// The main window's menu item of that name, or null.
        /// </summary>
        public System.Windows.Controls.MenuItem GetMenu(string menuNo)
        {
            System.Windows.Window main = System.Windows.Application.Current == null ? null : System.Windows.Application.Current.MainWindow;
            return main == null ? null : main.FindName(menuNo) as System.Windows.Controls.MenuItem;
        }

        /// <summary>
        /// The signed-in group's rights on one menu.
        /// </summary>
        public List<AuthModel> GetAuthByMenuNo(string menuNo)
        {
            List<AuthModel> list = new List<AuthModel>();
            foreach (DataRow row in DbHelper.Query("SELECT AuthNo FROM GroupAuth WHERE GroupNo=@g AND MenuNo=@m", "@g", Common.Mtd.UserGroupNo, "@m", menuNo).Rows)
                list.Add(new AuthModel { AuthNo = row["AuthNo"].ToString() });
            return list;
        }
    }
}

namespace UserAuthority
{
    public class frm_UserChangePassword : Form { public frm_UserChangePassword() { Text = "Change Password"; } }
}

namespace UserAuthority.FormsStyle2
{
    public class frm_UserGroup : Form { public frm_UserGroup() { Text = "User Groups"; } }
    public class frm_GroupAuthUserWinform : Form { public frm_GroupAuthUserWinform() { Text = "Group Rights"; } }
    public class frm_User : Form { public frm_User() { Text = "Users"; } }
    public class frm_UserGroupMapping : Form { public frm_UserGroupMapping() { Text = "User Group Mapping"; } }
    public class frm_UserFingerManage : Form { public frm_UserFingerManage() { Text = "Fingerprints"; } }
}
