/*
 * Startup code for a WPF application. It allows only one running copy by means of a named mutex,
 * then copies appSettings values into static fields on Common.Mtd. Later steps read those fields,
 * so the settings must be loaded first. Next it makes sure a local SQL Server service is running
 * when the database address points at this machine, and it applies the interface language and its
 * resource dictionary. It then clears logs, starts optional services and picks the first window
 * from FunctionType and CommType. Any exception that escapes shows its message and ends the
 * process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ServiceProcess;
using System.Configuration;

namespace AutoScale
{
    public partial class App : Application
    {
        /// <summary>
        /// Kept in a field rather than a local so the mutex object stays referenced, and so held,
        /// for as long as the App instance lives.
        /// </summary>
        System.Threading.Mutex mutex;
        /// <summary>
        /// The constructor only subscribes to Startup; all initialization runs in App_Startup once
        /// the application starts.
        /// </summary>
        public App()
        {
            this.Startup += new StartupEventHandler(App_Startup);
        }
        private void App_Startup(object sender, StartupEventArgs e)
        {
            // Reading a missing appSettings key returns null, so the following ToString throws.
            // That exception, like a failed int or decimal parse, lands in the outer catch, which
            // shows the message and exits.
            try
            {
                bool Verification; //创建并验证Mutex对象
                // Verification comes back false when another process already holds or created the
                // mutex named "AutoScale". That is how a second copy is detected.
                mutex = new System.Threading.Mutex(true, "AutoScale", out Verification); // 参数2：mutex名称
                if (Verification == false)
                {
                    MessageBox.Show("程序已打开", "", MessageBoxButton.OK, MessageBoxImage.Hand);
                    // Ends the process at once, so this second copy runs none of the configuration
                    // below.
                    Environment.Exit(0);
                }
                //BU_Code，分厂（A1：Fab1、A2：Fab3）
                Common.Mtd.BU_Code =string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["BU_Code"].ToString())?"A1": ConfigurationManager.AppSettings["BU_Code"].ToString();
                //MachineId,當前設備的機台號（1-999）
                Common.Mtd.MachineID = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["MachineID"].ToString())?"1":ConfigurationManager.AppSettings["MachineID"].ToString();
                //BucketLowGaugeValue,如果增加，這個參數為大於0的數字（桶完全空時候的秤重數據）否則為0（數字可以有三位小數的精度）
                Common.Mtd.BucketLowGaugeValue = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["BucketLowGaugeValue"].ToString())? 0:decimal.Parse(ConfigurationManager.AppSettings["BucketLowGaugeValue"].ToString());
                //MachineType,設備類型20：Bucket,21：Mini-Bucket
                Common.Mtd.MachineType = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["MachineType"].ToString())? 20:int.Parse(ConfigurationManager.AppSettings["MachineType"].ToString());
                //FunctionType,功能類型0：pretreatment;1:box tubing.
                Common.Mtd.FunctionType = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["FunctionType"].ToString())? 0:int.Parse(ConfigurationManager.AppSettings["FunctionType"].ToString());
                //Language,默认界面语言，交接list对应Station目录下（如Chinese，English等）
                Common.Mtd.Language = ConfigurationManager.AppSettings["Language"].ToString();
                //BarcodeCheckingType,批号检查模式，1：日志重复；2：批次重复；3：报警；4：无检查
                Common.Mtd.BarcodeCheckingType = string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["BarcodeCheckingType"].ToString() )? "1":ConfigurationManager.AppSettings["BarcodeCheckingType"].ToString();
                //MESExist,Y-有MES            N-无MES
                Common.Mtd.MESExist = ConfigurationManager.AppSettings["MESExist"].ToString() == "Y";
                //FormulaNeedVerify，Formula管理在认证管理里，Y-需要 N-不需要; 权限要单独受控，不能随着Maintenance FormulaList一起受控
                Common.Mtd.FormulaNeedVerify = ConfigurationManager.AppSettings["FormulaNeedVerify"].ToString() =="Y";
                //AllowDeleteFormula,是否允许删除配方：Y-允许 N-不允许
                Common.Mtd.AllowDeleteFormula = ConfigurationManager.AppSettings["AllowDeleteFormula"].ToString()=="Y";
                //FoolProofing，手动配料进入防呆，Y-需要 N-不需要
                Common.Mtd.FoolProofing = ConfigurationManager.AppSettings["FoolProofing"].ToString()=="Y";
                //CompletionBarcodeUpload,配料完成时是否上传条码到MES，Y- 上传； N - 不上传
                Common.Mtd.CompletionBarcodeUpload = ConfigurationManager.AppSettings["CompletionBarcodeUpload"].ToString()=="Y";
                //CommType，PLC通信方式，0：串口SECS/GEM；1：串口SmemA；2：亿盛通讯
                Common.Mtd.CommType = int.Parse(ConfigurationManager.AppSettings["CommType"].ToString() );
                //OnLineManualScaleType，手动配料是否有秤：0-有秤；1-无秤（离线的话这个参数没用）
                Common.Mtd.OnLineManualScaleType = int.Parse(ConfigurationManager.AppSettings["OnLineManualScaleType"].ToString());
                //是否打开CHM文件：Y-打开；N-不打开
                Common.Mtd.ISOpenCHM = ConfigurationManager.AppSettings["ISOpenCHM"].ToString() == "Y";
                //是否开启节假日模式：Y-进入节假日模式；N-正常模式
                Common.Mtd.IsHoliday = ConfigurationManager.AppSettings["IsHoliday"].ToString() == "Y";
                //模式文件地址：（假如设为d:\\file，PC中建议就在D:\盘创建File目录）
                Common.Mtd.ImportPath = (ConfigurationManager.AppSettings["ImportPath"] == null || string.IsNullOrWhiteSpace(ConfigurationManager.AppSettings["ImportPath"].ToString())) ? "D:\\File" : ConfigurationManager.AppSettings["ImportPath"].ToString().Trim();
                //IntegratedDbMode，打印数据库集成模式，Y-开始使用全部数据写在MES数据库
                Common.Mtd.IntegratedDbMode = ConfigurationManager.AppSettings["IntegratedDbMode"].ToString() == "Y";
                //EmptyBucketCheckScaleMode，空桶检测模式，1-不启用；100-移除空桶；201-观察上传空桶重量；301-move empty bucket and upload empty bunket weight ;401 -CIM确认模式，不用升级
                Common.Mtd.EmptyBucketCheckScaleMode = ConfigurationManager.AppSettings["EmptyBucketCheckScaleMode"].ToString();
                //ManualScaleConfig,多盘人工配料参数，各参数配置如下：{是否开启多盘Y/N}{-}{盘数1/2/3..}{-}{入口锁定0/1}{-}{出口锁定0/1}{-}{秤类型0/1/2}{-}{秤通信方式0/1}
                Common.Mtd.ManualScaleConfig = ConfigurationManager.AppSettings["ManualScaleConfig"].ToString();
                //PrintBarcode,打印TAG开关
                Common.Mtd.PrintBarcode = ConfigurationManager.AppSettings["PrintBarcode"].ToString() == "Y";
                //Modbus开关
                  if (ConfigurationManager.AppSettings["UseModbusInterface"] != null)
                { //Modbus开关
                    // When the key is absent the field is not assigned here and keeps whatever
                    // value Common.Mtd already holds.
                    Common.Mtd.UseModbusInterface = ConfigurationManager.AppSettings["UseModbusInterface"].ToString() == "Y";
                }
                if (ConfigurationManager.AppSettings["ManualScaleConfig"] != null)
                {
                    try
                    {
                        //ManualScaleConfig,多盘人工配料参数，各参数配置如下：{是否开启多盘Y/N}{-}{盘数1/2/3..}{-}{入口锁定0/1}{-}{出口锁定0/1}{-}{秤类型0/1/2/3}{-}{秤通信方式0/1}
                        Common.Mtd.ManualScaleConfig = ConfigurationManager.AppSettings["ManualScaleConfig"].ToString();
                        // Six '-' separated parts are expected. For example, "1-2-0-1-1-0" gives
                        // MSBucket true, MSBucketNum 2, MSEntryLock false, MSDischargeLock true,
                        // MSScaleType 1 and MSCommunicationType 0. Fewer parts throw, and the
                        // inner catch shows a message while startup goes on with the fields set so
                        // far.
                        List<string> I_ManualScaleConfigList = Common.Mtd.ManualScaleConfig.Split('-').ToList();
                        // Split returns at least one element even for an empty string, so this
                        // branch runs for any value. A value with fewer than six parts throws at
                        // the first missing index.
                        if (I_ManualScaleConfigList.Count > 0)
                        {
                            // Only the exact text "1" turns multi-pan on; any other text,
                            // including "Y", gives false.
                            Common.Mtd.MSBucket = I_ManualScaleConfigList[0] == "1";
                            // Convert.ToInt32 throws FormatException on non-numeric text such as
                            // "a", which the catch below handles.
                            Common.Mtd.MSBucketNum = Convert.ToInt32(I_ManualScaleConfigList[1]);
                            // Part 2 sets the entry lock and part 3 sets the discharge lock, in
                            // that order.
                            Common.Mtd.MSEntryLock = I_ManualScaleConfigList[2] == "1";
                            Common.Mtd.MSDischargeLock = I_ManualScaleConfigList[3] == "1";
                            Common.Mtd.MSScaleType = Convert.ToInt32(I_ManualScaleConfigList[4]);
                            Common.Mtd.MSCommunicationType = Convert.ToInt32(I_ManualScaleConfigList[5]);
                        }
                    }
                    catch
                    {
                        // Only reports the problem; startup continues because the exception does
                        // not reach the outer catch.
                        MessageBox.Show("AppConfig->ManualScaleConfig Error!");
                    }
                }
                //SysSecurityMode，系统安全模式，Y-用户不能用任务管理器进行桌面切换，并且不能用Excel等工具打开设备文件
                Common.Mtd.SysSecurityMode = ConfigurationManager.AppSettings["SysSecurityMode"].ToString()=="Y";
                // FingerConfig is optional; when the key is absent IsUseFinger and IsFingerLogin
                // are not assigned here.
                if (ConfigurationManager.AppSettings["FingerConfig"] != null)
                {
                    try
                    {
                        //FingerConfig,指纹识别参数，各参数配置如下：{启用指纹识别Y/N}{-}{启用指纹登录Y/N}
                        List<string> F_FingerConfigList = ConfigurationManager.AppSettings["FingerConfig"].ToString().Split('-').ToList();
                        // For example, "Y-N" gives IsUseFinger true and IsFingerLogin false. "Y"
                        // alone sets IsUseFinger and then throws at index 1, and the catch below
                        // shows a message.
                        if (F_FingerConfigList.Count > 0)
                        {
                            Common.Mtd.IsUseFinger = F_FingerConfigList[0] == "Y";
                            Common.Mtd.IsFingerLogin = F_FingerConfigList[1] == "Y";
                        }
                    }
                    catch
                    {
                        MessageBox.Show("AppConfig->FingerConfig Error!");
                    }
                }
                //ShowFormulaName,是否展示配方名称显示，Y-显示configName，N-显示ProdBomID
                Common.Mtd.ShowFormulaName = ConfigurationManager.AppSettings["ShowFormulaName"].ToString()=="Y";

                // This block has no inner try. A value without a '-' or with a tolerance that is
                // not a decimal throws into the outer catch and the application exits. For
                // example, "Y-0.5" gives isAutoCheckScale true and a tolerance of 0.5.
                if (ConfigurationManager.AppSettings["AutoCheckScaleParam"] != null) {
                    //AutoCheckScaleParam, 是否启用自动秤检模式
                   var AutoCheck = ConfigurationManager.AppSettings["AutoCheckScaleParam"].ToString().Split('-').ToList();
                    Common.Mtd.isAutoCheckScale = AutoCheck[0] =="Y";
                    Common.Mtd.AutoCheckScaleTolerance = Convert.ToDecimal( AutoCheck[1]);
                }


                //获取数据库IP
                string DBIP = ConfigurationManager.AppSettings["DBIP"].ToString();
                if (DBIP.IndexOf('.') == 0 || DBIP.IndexOf("127.0.0.1") == 0)
                {
                    //本机数据库服务
                    ServiceController SVC_DB = new ServiceController();
                    SVC_DB.MachineName = "localhost";
                    int Num = DBIP.IndexOf("\\");
                    if (Num > 0)
                    {
                        //服务名：MSSQL$服务器名的后半截(改为大写)
                        SVC_DB.ServiceName = string.Format("MSSQL${0}", DBIP.Substring(Num + 1).ToUpper());
                    }
                    else
                    {
                        //服务名：MSSQLSERVER
                        SVC_DB.ServiceName = "MSSQLSERVER";
                    }
                    // Querying Status on a service that is not installed throws
                    // InvalidOperationException, so the installed services are scanned first.
                    bool isSvcExist = false;
                    //是否存在该服务
                    ServiceController[] services = ServiceController.GetServices();
                    foreach (ServiceController ScoItem in services)
                    {
                        // An exact, case-sensitive match on the service name; the named instance
                        // was upper-cased above to build this name.
                        if (ScoItem.ServiceName == SVC_DB.ServiceName)
                        {
                            isSvcExist = true;
                            break;
                        }
                    }
                    if (isSvcExist)
                    {
                        // Refresh before reading Status so the value reflects the service as it is
                        // now.
                        SVC_DB.Refresh();
                        //如果该服务没启动
                        if (SVC_DB.Status != ServiceControllerStatus.Running)
                        {
                            //启动数据库服务
                            SVC_DB.Start();
                            // Polls once a second for at most 60 seconds; then startup goes on,
                            // whether or not the service is Running.
                            for (int i = 0; i < 60 && SVC_DB.Status != ServiceControllerStatus.Running; i++)
                            {
                                //线程等待1秒
                                System.Threading.Thread.Sleep(1000);
                                //重新刷新一次服务状态
                                SVC_DB.Refresh();
                            }
                        }
                    }
                    else
                    {
                        // Shown when the local instance's service is not installed.
                        MessageBox.Show("Database service does not exist. Please contact your system administrator.");
                        // Returns before the culture, resources and StartupUri are set, so no
                        // first window is chosen and the later steps do not run.
                        return;
                    }
                }

                //界面设备随Language改变而改变
                if (!string.IsNullOrEmpty(Common.Mtd.Language))
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Common.Mtd.Language);
                //加载配置文件
                var configFilePath = string.Format("Resources/Resources.{0}.xaml", Common.Mtd.Language);
                // A Language of "en-US", for example, loads "Resources/Resources.en-US.xaml". If
                // that resource cannot be found, the exception goes to the outer catch and the
                // application exits.
                Application.Current.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(configFilePath, UriKind.RelativeOrAbsolute) });

                //清除日志
                new Common.Mtd().ClearLogs();
                //关闭explorer
                if (Common.Mtd.SysSecurityMode) new Common.Mtd().CmdExecute(Common.Mtd.CloseExplorer);
                //modbus server
                try
                {
                    //Modbus开关
                    if (Common.Mtd.UseModbusInterface) AutoScale.Business.ModbusServer.StartModbusTcpServer(0);
                }
                catch (Exception ex)
                {
                    // Modbus startup errors are only displayed; startup continues without the
                    // server.
                    System.Windows.MessageBox.Show(ex.Message);
                }
                // Setting StartupUri inside the Startup handler still decides the first window,
                // because WPF opens it after this handler returns.
                //加载不同的启动界面
                switch (Common.Mtd.FunctionType)
                {
                    // With FunctionType 0, CommType 0 opens AutoFlowMachine.xaml and CommType 2
                    // opens the MTBS window. Any other CommType, such as 1, leaves StartupUri
                    // unset.
                    case 0://pretreatment
                        if (Common.Mtd.CommType == 0)//串口Gem:CommType：是否1=Modbus，0=GEM通讯
                            StartupUri = new System.Uri("AutoFlowMachine.xaml", UriKind.RelativeOrAbsolute);
                        else if (Common.Mtd.CommType == 2)//MTBS
                            StartupUri = new System.Uri("AutoFlowMachine_MTBS.xaml", UriKind.RelativeOrAbsolute);
                        break;
                    // With FunctionType 1, only CommType 0 sets a window. Any FunctionType other
                    // than 0 or 1 matches no case and leaves StartupUri unset.
                    case 1:// box tubing
                        if(Common.Mtd.CommType ==0)
                            StartupUri = new System.Uri("AutoFlowMachine.xaml", UriKind.RelativeOrAbsolute);
                        break;
                }
                //设置空桶移除参数开关，防止离线下重复操作（移除空桶的情况退出系统，会导致空桶移除参数一直打开，无法补料）;
                if (Common.Mtd.EmptyBucketCheckScaleMode.StartsWith("1") && System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + @"/XML/EmptyBucketCheckScaleMode.xml"))
                {
                    // StartsWith("1") matches mode "1" and also "100", but not "201", "301" or
                    // "401". The saved flag is reset only when its XML file already exists under
                    // the startup folder.
                    Common.ConfigJudge.SaveEmptyBucketCheckScaleMode(false);
                }
                
                //建立数据库entities缓存
                new AutoScale.BLL.B_MainForm().TestDBConn();
                //加载APPconfig中的配置表
                new AutoScale.BLL.Forms.B_AppConfig().GetAppConfigList();
            }
            catch (Exception ex)
            {
                // Catches everything not handled by an inner catch, including missing keys and
                // failed parses above.
                MessageBox.Show(ex.Message);
                // Exits with code 0 even though startup failed.
                Environment.Exit(0); 
            }
        }
    }
}
