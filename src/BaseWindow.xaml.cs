/*
 * Provides a WPF window base class that runs a startup check on construction and turns menu codes
 * into actions. OnMenuClickEvent maps each code such as "M003" to one action: a modal dialog, a
 * login or logout, a language switch, or a shell command. Some of these actions report back
 * through the virtual hooks OnMenuAfterMenuClick, OnChangeLanguage and
 * frm_MachineVATParameters_SaveParams, which are empty here and meant for subclasses.
 * OnMenuInitLoad shows or hides menu items from Common.Mtd settings and the current user group,
 * and it runs again after every login and logout. Both methods catch every exception and show it
 * in a message box instead of letting it propagate.
 */
using AutoScale.Business.Common.SystemClass;
using AutoScale.Forms;
using AutoScale.Forms.Classes.Class1;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using UserAuthority;
using UserAuthority.BLL;
using UserAuthority.FormsStyle2;
using AutoScale.Forms.ReportsForms;
using AutoScale.Model;
using DBDataClear;
using UserAuthority.Model;
using System.Windows.Threading;
using System.Diagnostics;
using System.Windows.Controls.Primitives;
using Forms = System.Windows.Forms;
using AutoScale.Business.Device;
using System.ServiceProcess;
using AutoFlow.MicroScale;
using AutoScale.BLL;
using AutoScale.Model.Device;
using Microsoft.Win32;

namespace AutoScale
{
    /// <summary>
    /// Subclasses inherit the constructor check, the menu dispatch and the menu visibility logic,
    /// and override the empty virtual hooks to react to dialog results, language changes and saved
    /// parameters.
    /// </summary>
    public class BaseWindow : Window
    {
        /// <summary>
        /// Any exception from the check is shown in a message box and swallowed, so the window is
        /// still constructed even if the check fails.
        /// </summary>
        public BaseWindow()
        {
            try
            {
                
                // By De Morgan, the check is skipped only when FunctionType is 3 and MachineType
                // is 99 together. For example, FunctionType 3 with MachineType 1 still runs the
                // check.
                if (Common.Mtd.FunctionType != 3 || Common.Mtd.MachineType !=99)
                {
                  

                    // The static isInitLoad flag is set before the checker is created and
                    // AppEncryptDogCheck is called, so the check runs with the flag already true.
                    AutoScale.Business.Common.SystemClass.RealTimeSoftDogValue.RealTimeSoftDogNotify.isInitLoad = true;
                    EncryptDogMtd Mtditem = new EncryptDogMtd();
                    Mtditem.AppEncryptDogCheck();
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown here, while the menu handlers below show ex.ToString()
                // with the full stack trace.
                MessageBox.Show(ex.Message);
            }
        }
      

        //主窗体菜单扩展支持
        protected virtual void OnMenuAfterMenuClick(string MenuCode)
        {
          
        }
      
        /// <summary>
        /// Called after Language has been assigned, so an override that reads the setting sees the
        /// new culture code, such as "en-US".
        /// </summary>
        protected virtual void OnChangeLanguage(string LanguageCode)
        {
            
        }

        /// <summary>
        /// pMenuNo selects the action, and pListAuth is passed only to the dialogs that take a
        /// listAuthModel (M003 and M010). A code with no matching case does nothing. Each dialog is
        /// built fresh on each click and shown with ShowDialog, which blocks until the user closes
        /// it.
        /// </summary>
        protected virtual void OnMenuClickEvent(string pMenuNo, List<AuthModel> pListAuth)
        {
            try
            {
                // A new B_Api is created on each call and is used only by the login (M032) and
                // logout (M031) branches.
                B_Api IB_Api = new B_Api();

                // Codes are matched as exact, case-sensitive strings, so "m003" would fall through
                // with no action.
                switch (pMenuNo)
                {

                    #region MaterialAndBucket

                    case "M003":
                        frm_MaterialAndBucket frm_MaterialAndBuckets = new frm_MaterialAndBucket();
                        // The caller's authority list is handed to the dialog before it is shown,
                        // so the dialog can read it when it opens.
                        frm_MaterialAndBuckets.listAuthModel = pListAuth;
                        // When the dialog raises doDelegCommon, the subclass hook gets
                        // "MaterialAndBucket", and the argument p is ignored. The lambda runs
                        // every time the event fires while the dialog is open.
                        frm_MaterialAndBuckets.doDelegCommon += (p) =>
                        {
                            OnMenuAfterMenuClick("MaterialAndBucket");
                        };
                        // ShowDialog blocks here, so break is reached only after the dialog
                        // closes.
                        frm_MaterialAndBuckets.ShowDialog();
                        break;
                    #endregion
                    #region Bucket Stock Adjust
                    case "M008":
                        frm_BucketStockAdjust frm_BucketStockAdjustss = new frm_BucketStockAdjust();
                        frm_BucketStockAdjustss.doDelegCommon += (p) =>
                        {
                            OnMenuAfterMenuClick("BucketStock");
                        };
                        frm_BucketStockAdjustss.ShowDialog();
                        break;
                    #endregion
                    #region 10501_SystemConfig

                    case "M029":
                        // All three CommType branches send the same "SystemConfig" key. A CommType
                        // outside 0, 1 and 2 sends nothing.
                        if (Common.Mtd.CommType == 0)
                        {
                            OnMenuAfterMenuClick("SystemConfig");
                        }
                        else if (Common.Mtd.CommType == 1)
                        {
                            OnMenuAfterMenuClick("SystemConfig");
                        }
                        else if (Common.Mtd.CommType == 2)
                        {
                            OnMenuAfterMenuClick("SystemConfig");
                        }
                        break;
                    #endregion
                    #region FactoryParaConfig

                    case "M030":
                        // Like M029, only CommType 0, 1 and 2 send the "FactoryParaConf" key, and
                        // any other value sends nothing.
                        if (Common.Mtd.CommType == 0)
                        {
                            OnMenuAfterMenuClick("FactoryParaConf");
                        }
                        else if (Common.Mtd.CommType == 1)
                        {
                            OnMenuAfterMenuClick("FactoryParaConf");
                        }
                        else if (Common.Mtd.CommType == 2)
                        {
                            OnMenuAfterMenuClick("FactoryParaConf");
                        }
                        break;
                    #endregion

                    #region System Login & Logout
                    case "M032":
                        // After login, the work order list is refreshed and menu visibility is
                        // recomputed, so items tied to the new user's group appear or disappear.
                        IB_Api.Login();
                        AutoScale.BLL.B_MainForm.RefreshWorkOrderList();
                        OnMenuInitLoad();
                        break;
                    case "M031":
                        // On logout the work order list is refreshed both before and after the
                        // logout call. In security mode the CloseExplorer command runs before
                        // Logout.
                        AutoScale.BLL.B_MainForm.RefreshWorkOrderList();
                        if (Common.Mtd.SysSecurityMode)
                            new Common.Mtd().CmdExecute(Common.Mtd.CloseExplorer);
                        IB_Api.Logout();
                        // Menu visibility is recomputed after Logout, so the group-based rules in
                        // OnMenuInitLoad now use the logged-out user's group number.
                        OnMenuInitLoad();
                        AutoScale.BLL.B_MainForm.RefreshWorkOrderList();
                        break;
                    #endregion
                    #region Tank Storage

                    case "M041":
                        frm_TankStorageAdd frm_TankStorageAdds = new frm_TankStorageAdd();
                        frm_TankStorageAdds.doDelegCommon += (p) =>
                        {
                            // The tank storage dialog sends the same "BucketStock" key as M008, so
                            // a subclass cannot tell the two sources apart by key.
                            OnMenuAfterMenuClick("BucketStock");
                        };
                        frm_TankStorageAdds.ShowDialog();
                        break;
                    #endregion

                    #region 修改登录密码

                    case "M022":
                        frm_UserChangePassword frm_UserChangePasswords = new frm_UserChangePassword();
                        frm_UserChangePasswords.ShowDialog();
                        break;
                    #endregion
                    #region Exit

                    case "M005":
                        // This closes Application.Current.MainWindow, which need not be this
                        // window when the dispatcher runs from a different one.
                        Application.Current.MainWindow.Close();
                        break;
                    #endregion

                    #region Formula&FormulaGroup

                    case "M004":
                        frm_Formula frm_Formulas = new frm_Formula();
                        frm_Formulas.ShowDialog();
                        break;
                    #endregion

                    #region FormulaA

                    case "M070":
                        frm_FormulaA frm_FormulaAs = new frm_FormulaA();
                        frm_FormulaAs.ShowDialog();
                        break;
                    #endregion

                    #region 工单平衡产品条码配置

                    case "M007":
                        frm_MaterialBarcode frm_MaterialBarcodes = new frm_MaterialBarcode();
                        frm_MaterialBarcodes.ShowDialog();
                        break;
                    #endregion

                    #region frm_WorkOrderMenu

                    case "M010":
                        frm_WorkOrder frm_WorkOrders = new frm_WorkOrder();
                        // Only the work order dialog and the material and bucket dialog receive
                        // the authority list. Every other dialog is created without it.
                        frm_WorkOrders.listAuthModel = pListAuth;
                        frm_WorkOrders.ShowDialog();
                        break;
                    #endregion

                    #region frm_FinishWorkOrder

                    case "M011":
                        frm_FinishWorkOrder frm_FinishWorkOrders = new frm_FinishWorkOrder();
                        frm_FinishWorkOrders.ShowDialog();
                        break;
                    #endregion

                    #region 报表

                    case "M013":
                        frm_Rpt_WeighingRecord frm_Rpt_WeighingRecords = new frm_Rpt_WeighingRecord();
                        frm_Rpt_WeighingRecords.ShowDialog();
                        break;

                    case "M014":
                        frm_WeighingBarcode frm_WeighingBarcodes = new frm_WeighingBarcode();
                        frm_WeighingBarcodes.ShowDialog();
                        break;
                    case "M015":
                        frm_Rpt_ErrorLog frm_Rpt_ErrorLogs = new frm_Rpt_ErrorLog();
                        frm_Rpt_ErrorLogs.ShowDialog();
                        break;
                    case "M016":
                        frm_Rpt_BucketStockAdjust frm_Rpt_BucketStocks = new frm_Rpt_BucketStockAdjust();
                        frm_Rpt_BucketStocks.ShowDialog();
                        break;
                    case "M017":
                        frm_Rpt_WorkOrderCostAnalysis frm_Rpt_WorkOrderCostAnalysiss = new frm_Rpt_WorkOrderCostAnalysis();
                        frm_Rpt_WorkOrderCostAnalysiss.ShowDialog();
                        break;
                    case "M018":
                        frm_Rpt_BucketStockInRecord frm_Rpt_BucketStockInRecords = new frm_Rpt_BucketStockInRecord();
                        frm_Rpt_BucketStockInRecords.ShowDialog();
                        break;
                    case "M019":
                        frm_Rpt_MaterialConsumption frm_Rpt_MaterialConsumptions = new frm_Rpt_MaterialConsumption();
                        frm_Rpt_MaterialConsumptions.ShowDialog();
                        break;
                    case "M020":
                        frm_Rpt_ManualWeighingInquiry frm_Rpt_ManualWeighingInquirys = new frm_Rpt_ManualWeighingInquiry();
                        frm_Rpt_ManualWeighingInquirys.ShowDialog();
                        break;

                    #endregion
                    
                    #region 修改语言中文简体

                    case "M024":
                        // Each language case sets the shared UserAuthority language first and then
                        // calls the hook with the same code. M024 to M028, M053, M061 and M062
                        // differ only in the culture string.
                        UserAuthority.Common.Mtd.Language = "zh-CN";
                        OnChangeLanguage("zh-CN");
                        break;
                    #endregion
                    #region 修改语言中文繁体

                    case "M025":
                        UserAuthority.Common.Mtd.Language = "zh-TW";
                        OnChangeLanguage("zh-TW");
                        break;
                    #endregion
                    #region 修改语言英文

                    case "M026":
                        UserAuthority.Common.Mtd.Language = "en-US";
                        OnChangeLanguage("en-US");
                        break;
                    #endregion
                    #region 修改语言印尼文

                    case "M027":
                        UserAuthority.Common.Mtd.Language = "id-ID";
                        OnChangeLanguage("id-ID");
                        break;
                    #endregion
                    #region 修改语言越南文

                    case "M028":
                        UserAuthority.Common.Mtd.Language = "vi-VN";
                        OnChangeLanguage("vi-VN");
                        break;
                    #endregion
                    #region 修改语言泰文

                    case "M053":
                        UserAuthority.Common.Mtd.Language = "th-TH";
                        OnChangeLanguage("th-TH");
                        break;
                        #endregion
                    #region 修改语言韓文

                    case "M061":
                        UserAuthority.Common.Mtd.Language = "ko-KR";
                        OnChangeLanguage("ko-KR");
                        break;
                        #endregion
                    #region 修改语言西班牙文

                    case "M062":
                        UserAuthority.Common.Mtd.Language = "es-ES";
                        OnChangeLanguage("es-ES");
                        break;
                    #endregion

                    #region 用户权限组

                    case "M034":
                        frm_UserGroup frm_UserGroups = new frm_UserGroup();
                        frm_UserGroups.ShowDialog();
                        break;
                    #endregion

                    #region 组权限分配

                    case "M035":
                        frm_GroupAuthUserWinform frm_GroupAuthUserWinforms = new frm_GroupAuthUserWinform();
                        frm_GroupAuthUserWinforms.ShowDialog();
                        break;
                    #endregion

                    #region 用户分配权限组

                    case "M038":

                        frm_User frm_Users = new frm_User();
                        frm_Users.ShowDialog();

                        break;
                    #endregion

                    #region 用户组指派

                    case "M039":
                        frm_UserGroupMapping frm_UserGroupMappings = new frm_UserGroupMapping();
                        frm_UserGroupMappings.ShowDialog();
                        break;
                    #endregion

                    #region 批混报表

                    case "M040":
                        frm_Rpt_BatchReport frm_Rpt_BatchReports = new frm_Rpt_BatchReport();
                        frm_Rpt_BatchReports.ShowDialog();
                        break;
                    #endregion

                    #region 系统初始化

                    case "M042":

                        frm_Init frm_Inits = new frm_Init();
                        frm_Inits.ShowDialog();
                        break;
                    #endregion

                    #region 配方组

                    case "M043":
                        frm_FormulaGroup frm_FormulaGroups = new frm_FormulaGroup();
                        frm_FormulaGroups.ShowDialog();
                        break;
                    #endregion

                    #region MFG_InterfaceLog

                    case "M044":
                        frm_MFG_InterfaceLog frm_MFG_InterfaceLogs = new frm_MFG_InterfaceLog();
                        frm_MFG_InterfaceLogs.ShowDialog();
                        break;
                    #endregion

                    #region 备份还原

                    case "M045":
                        // The backup dialog and the data clear dialog (M050) get the current
                        // Common.Mtd.Language in their constructors, so they open in the active
                        // language.
                        DataBackupRestore.PCDataBackRestore pCDataBackRestore = new DataBackupRestore.PCDataBackRestore(Common.Mtd.Language);
                        pCDataBackRestore.ShowDialog();
                        break;
                    #endregion

                    case "M046":
                        frm_Material frm_Materials = new frm_Material();
                        frm_Materials.ShowDialog();
                        break;

                    case "M047":
                        frm_Rpt_DataAnalyse frm_Rpt_DataAnalyses = new frm_Rpt_DataAnalyse();
                        frm_Rpt_DataAnalyses.ShowDialog();
                        break;

                    case "M050":
                        DBDataClear.DBDataClear dBDataClear = new DBDataClear.DBDataClear(Common.Mtd.Language);
                        dBDataClear.ShowDialog();
                        break;

                    case "M051":
                        frm_Groups fg = new frm_Groups();
                        fg.ShowDialog();
                        break;

                    case "M052":
                        frm_Shifts fgh = new frm_Shifts();
                        fgh.ShowDialog();
                        break;

                    case "M054":
                        frm_Rpt_EmptyBucketCheckScaleRecord frm_Rpt_EmptyBucketCheckScaleRecords = new frm_Rpt_EmptyBucketCheckScaleRecord();
                        frm_Rpt_EmptyBucketCheckScaleRecords.ShowDialog();
                        break;

                    case "M058":
                        frm_Rpt_AutoCheckScaleRecord frm_Rpt_AutoCheckScaleRecords = new frm_Rpt_AutoCheckScaleRecord();
                        frm_Rpt_AutoCheckScaleRecords.ShowDialog();
                        break;

                    case "M055":
                        frm_ReportView frm_ReportViews = new frm_ReportView();
                        frm_ReportViews.ShowDialog();
                        break;

                    case "M056":
                        frm_PrintBarcode frm_PrintBarcodes = new frm_PrintBarcode();
                        frm_PrintBarcodes.ShowDialog();
                        break;

                    #region frm_MachineVATParameters
                    case "M060":
                        frm_MachineVATParameters frm_MachineVATParameterss = new frm_MachineVATParameters();
                        // A new form is created on each click, so this subscription does not build
                        // up on one instance. Saved parameters reach the virtual handler, which
                        // subclasses override.
                        frm_MachineVATParameterss.SaveParams += frm_MachineVATParameters_SaveParams;
                        frm_MachineVATParameterss.ShowDialog();
                        break;
                    #endregion

                    case "M063":
                        // The executable is resolved relative to the application base directory.
                        // If the file is missing, Process.Start throws, and the catch below shows
                        // the error.
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + "\\TeamViewerPY.exe");
                        break;
                    case "M064":
                        new Common.Mtd().CmdExecute(Common.Mtd.OpenFile);
                        break;
                    case "M065":
                        new Common.Mtd().CmdExecute(Common.Mtd.NetConnections);
                        break;
                    case "M066":
                        // Outside security mode this case does nothing, and OnMenuInitLoad hides
                        // M066 in that mode.
                        if (Common.Mtd.SysSecurityMode)
                        {
                            bool IsExistExplorer = new Common.Mtd().IsExistProcess("explorer");
                            if (IsExistExplorer)//if explorer is running, press the Windows key
                            {
                                AutoScale.Forms.Classes.Class1.KeyboardSend.KeyDown(System.Windows.Forms.Keys.LWin);
                                AutoScale.Forms.Classes.Class1.KeyboardSend.KeyUp(System.Windows.Forms.Keys.LWin);
                            }
                            else//turn on the open explorer batch file.
                                new Common.Mtd().CmdExecute(Common.Mtd.OpenExplorer);                           
                        }
                        break;
                    case "M067":
                        // M067 and M068 only forward a key to the subclass hook; no action is
                        // taken in this class.
                        OnMenuAfterMenuClick("WindowsShutDown");
                        break;
                    case "M068":
                        OnMenuAfterMenuClick("Monitorflow");
                        break;
                    case "M069":
                        frm_UserFingerManage frm_UserFingerMan = new frm_UserFingerManage();
                        frm_UserFingerMan.ShowDialog();
                        break;
                    case "M071":
                        frm_SelectHoliday fs = new frm_SelectHoliday();
                        fs.ShowDialog();
                        break;
                }

            }
            catch (Exception ex)
            {

                // Any failure in a branch, including a dialog's constructor or ShowDialog, is
                // reported with the full exception text. The method then returns normally.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Empty by default and reached only through the M060 subscription. Overrides receive the
        /// model the dialog passes when it raises SaveParams.
        /// </summary>
        protected virtual void frm_MachineVATParameters_SaveParams(MachineVATParametersModel MachineVATParameter)
        {
            
        }

        //设置首页菜单权限

        protected void OnMenuInitLoad()
        {
            // Each menu item is fetched by code and skipped when GetMenu returns null, so codes
            // absent from the current menu are ignored. Items are processed in a fixed order, and
            // an exception stops the updates that remain.
            try
            {
                B_Api IB_Api = new B_Api();
                MenuItem menu007 = IB_Api.GetMenu("M007");
                if (menu007 != null)
                {
                    // M007 and M041 use FoolProofing in opposite ways, so exactly one of the two
                    // is visible when both exist.
                    menu007.Visibility = Common.Mtd.FoolProofing ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu041 = IB_Api.GetMenu("M041");
                if (menu041 != null)
                {
                    menu041.Visibility = Common.Mtd.FoolProofing ? Visibility.Collapsed : Visibility.Visible;
                }
                MenuItem menu005 = IB_Api.GetMenu("M005");
                if (menu005 != null)
                {
                    // Security mode hides the Exit item (M005) and shows the tools M063 to M067,
                    // and turning it off reverses each of them.
                    menu005.Visibility = (Common.Mtd.SysSecurityMode) ? Visibility.Collapsed : Visibility.Visible;
                }
                MenuItem menu063 = IB_Api.GetMenu("M063");
                if (menu063 != null)
                {
                    menu063.Visibility = (Common.Mtd.SysSecurityMode) ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu064 = IB_Api.GetMenu("M064");
                if (menu064 != null)
                {
                    menu064.Visibility = Common.Mtd.SysSecurityMode ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu065 = IB_Api.GetMenu("M065");
                if (menu065 != null)
                {
                    menu065.Visibility = Common.Mtd.SysSecurityMode ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu066 = IB_Api.GetMenu("M066");
                if (menu066 != null)
                {
                    menu066.Visibility = Common.Mtd.SysSecurityMode ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu067 = IB_Api.GetMenu("M067");
                if (menu067 != null)
                {
                    menu067.Visibility = Common.Mtd.SysSecurityMode ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu069 = IB_Api.GetMenu("M069");
                if (menu069 != null)
                {
                    // The finger management item (M069) depends only on IsUseFinger, not on the
                    // user group.
                    menu069.Visibility = Common.Mtd.IsUseFinger ? Visibility.Visible : Visibility.Collapsed;
                }
                MenuItem menu004 = IB_Api.GetMenu("M004");
                if (menu004 != null)
                {
                    // M004, M011, M056 and M071 are hidden when the upper-cased group number is
                    // "A", "LEVEL-1", empty or "DEFAULT". For example, "level-1" becomes "LEVEL-1"
                    // and hides the item, while "B" leaves it visible. A null group number would
                    // throw at ToUpper, and the catch below would report it.
                    menu004.Visibility =  (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "DEFAULT")? Visibility.Collapsed : Visibility.Visible;
                }
                MenuItem menu011 = IB_Api.GetMenu("M011");
                if (menu011 != null)
                {
                    menu011.Visibility =  (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "DEFAULT")? Visibility.Collapsed : Visibility.Visible;
                }
                MenuItem menu056 = IB_Api.GetMenu("M056");
                if (menu056 != null)
                {
                    menu056.Visibility =  (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "DEFAULT")? Visibility.Collapsed : Visibility.Visible;
                }
                MenuItem menu071 = IB_Api.GetMenu("M071");
                if (menu071 != null)
                {
                    menu071.Visibility =  (UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "A" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "LEVEL-1" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "" || UserAuthority.Common.Mtd.UserGroupNo.ToUpper() == "DEFAULT")? Visibility.Collapsed : Visibility.Visible;
                }
            }
            catch (Exception ex)
            {

                // The catch shows the full exception text. Items already updated keep their new
                // visibility, and the rest keep what they had.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
