/*
 * Edits up to four serial order-input pipelines and can install and configure the com0com virtual
 * port driver. Each pipeline pairs a bill parser with listen write and read ports, a listen baud
 * rate, and an optional print port and baud rate. The constructor fills the combo boxes: bill
 * parsers come from a database procedure, ports are COM1 to COM29, and baud rates are a fixed
 * list. It then wraps each group's controls in a SerialPipelineConfigControls. OnLoad puts the
 * saved configs into the groups in file order. Saving validates every group, writes all four as
 * JSON, and re-registers the enabled ones with the parser manager. Auto install saves first and
 * then drives driver setup from that saved list.
 */
using DevExpress.XtraPrinting.Native;
using Lanlabex.Utility;
using Newtonsoft.Json;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
using BelleNor.ShopUserPc.Support.Functions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgConfigOrderInputV3 : FormDlgBase
    {
        /// <summary>
        /// Resolves to the file beside the executable that LoadConfiguration reads.
        /// SaveConfiguration builds the same path inline, so both places must change together.
        /// </summary>
        private string ConfigurationFilePath => Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "OrderParserConifg.json");

        /// <summary>
        /// Holds the configs last loaded or saved. AutoInstall and SetupVirtualCOM read this list,
        /// not the controls, so they see exactly what SaveConfiguration last stored.
        /// </summary>
        private readonly List<SerialPipelineConfig> _serialPipelineConfigs = new List<SerialPipelineConfig>();

        /// <summary>
        /// Taken from the AppCore singleton when the form is constructed. The same manager is
        /// stopped on load and receives registrations on save.
        /// </summary>
        private readonly IReceiptOrderParserManager _receiptOrderParserManager = AppCore.Instance.ReceiptOrderParserManager;

        /// <summary>
        /// Maps bill code to bill name and is filled once by InitializeBillParsers. A repeated code
        /// makes Add throw, which ends the row loop in that method's catch.
        /// </summary>
        private readonly Dictionary<int, string> _billParserList = new Dictionary<int, string>();

        /// <summary>
        /// One wrapper per group box. Their order 1 to 4 matches the order of configs read from and
        /// written to the JSON file.
        /// </summary>
        private readonly SerialPipelineConfigControls _pipeLineControls_1;
        private readonly SerialPipelineConfigControls _pipeLineControls_2;
        private readonly SerialPipelineConfigControls _pipeLineControls_3;
        private readonly SerialPipelineConfigControls _pipeLineControls_4;

        /// <summary>
        /// Key and text of the "nothing selected" item in the bill parser and port combos. Every
        /// check in this class compares selected keys against it to mean "unset".
        /// </summary>
        private const string None = "미지정";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_BillParser_1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenWritePort_1;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenBaudRate_1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWriteBaudRate_1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenReadPort_1;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_PipeLineEnabled_1;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_PipeLineEnabled_2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWritePort_1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_AutoInstall;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl CtrlGroup_1;
        private DevExpress.XtraEditors.GroupControl CtrlGroup_2;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_BillParser_2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenBaudRate_2;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWriteBaudRate_2;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenWritePort_2;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenReadPort_2;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWritePort_2;
        private DevExpress.XtraEditors.GroupControl CtrlGroup_3;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_BillParser_3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenBaudRate_3;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWriteBaudRate_3;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_PipeLineEnabled_3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenWritePort_3;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenReadPort_3;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWritePort_3;
        private DevExpress.XtraEditors.GroupControl CtrlGroup_4;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_BillParser_4;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenBaudRate_4;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWriteBaudRate_4;
        private DevExpress.XtraEditors.CheckEdit CtrlChk_PipeLineEnabled_4;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenWritePort_4;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_ListenReadPort_4;
        private DevExpress.XtraEditors.ComboBoxEdit CtrlCbx_PrintWritePort_4;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Cancel;
        private DevExpress.XtraEditors.SimpleButton CtrlBtn_Save;
        private System.Windows.Forms.TextBox CtrlTbx_AutoInstallStatus;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. Initialize then fills the
        /// combos before the wrappers bind them, so a wrapper's first enable pass acts on populated
        /// controls.
        /// </summary>
        public FormDlgConfigOrderInputV3(Form _parnet = null)
        {
            InitializeComponent();

            this.setBaseFormData(null, null, DLG_TYPE.TYPE_NORMAL);

            Initialize();

            // Each wrapper subscribes to its check box and applies the enabled state at once. The
            // designer never checks these boxes, so every group's inputs start disabled until a
            // box is checked by the user or by a loaded config.
            _pipeLineControls_1 = new SerialPipelineConfigControls(
                CtrlChk_PipeLineEnabled_1, CtrlCbx_BillParser_1,
                CtrlCbx_ListenWritePort_1, CtrlCbx_ListenReadPort_1, CtrlCbx_ListenBaudRate_1,
                CtrlCbx_PrintWritePort_1, CtrlCbx_PrintWriteBaudRate_1);
            _pipeLineControls_2 = new SerialPipelineConfigControls(
                CtrlChk_PipeLineEnabled_2, CtrlCbx_BillParser_2,
                CtrlCbx_ListenWritePort_2, CtrlCbx_ListenReadPort_2, CtrlCbx_ListenBaudRate_2,
                CtrlCbx_PrintWritePort_2, CtrlCbx_PrintWriteBaudRate_2);
            _pipeLineControls_3 = new SerialPipelineConfigControls(
                CtrlChk_PipeLineEnabled_3, CtrlCbx_BillParser_3,
                CtrlCbx_ListenWritePort_3, CtrlCbx_ListenReadPort_3, CtrlCbx_ListenBaudRate_3,
                CtrlCbx_PrintWritePort_3, CtrlCbx_PrintWriteBaudRate_3);
            _pipeLineControls_4 = new SerialPipelineConfigControls(
                CtrlChk_PipeLineEnabled_4, CtrlCbx_BillParser_4,
                CtrlCbx_ListenWritePort_4, CtrlCbx_ListenReadPort_4, CtrlCbx_ListenBaudRate_4,
                CtrlCbx_PrintWritePort_4, CtrlCbx_PrintWriteBaudRate_4);
        }

        /// <summary>
        /// Gathers the combos by role so that every combo of a role gets the same item list.
        /// </summary>
        private void Initialize()
        {
            var comboBoxBillParsers = new List<DevExpress.XtraEditors.ComboBoxEdit>
            {
                CtrlCbx_BillParser_1, CtrlCbx_BillParser_2, CtrlCbx_BillParser_3, CtrlCbx_BillParser_4
            };
            InitializeBillParsers(comboBoxBillParsers);

            // Print port combos are included, so all twelve port pickers offer the same None plus
            // COM1 to COM29 list.
            var comboBoxSerialPorts = new List<DevExpress.XtraEditors.ComboBoxEdit>
            {
                CtrlCbx_ListenReadPort_1, CtrlCbx_ListenReadPort_2, CtrlCbx_ListenReadPort_3, CtrlCbx_ListenReadPort_4,
                CtrlCbx_ListenWritePort_1, CtrlCbx_ListenWritePort_2, CtrlCbx_ListenWritePort_3, CtrlCbx_ListenWritePort_4,
                CtrlCbx_PrintWritePort_1, CtrlCbx_PrintWritePort_2, CtrlCbx_PrintWritePort_3, CtrlCbx_PrintWritePort_4,
            };

            InitializePortNames(comboBoxSerialPorts);

            // The baud combos get no None item, so their selection always has one of the listed
            // rates as its key.
            var comboBoxSerialBaudRates = new List<DevExpress.XtraEditors.ComboBoxEdit>
            {
                CtrlCbx_PrintWriteBaudRate_1, CtrlCbx_PrintWriteBaudRate_2, CtrlCbx_PrintWriteBaudRate_3, CtrlCbx_PrintWriteBaudRate_4,
                CtrlCbx_ListenBaudRate_1, CtrlCbx_ListenBaudRate_2, CtrlCbx_ListenBaudRate_3, CtrlCbx_ListenBaudRate_4,
            };
            InitializeBaudRates(comboBoxSerialBaudRates);
        }

        /// <summary>
        /// Adds None to each bill parser combo and selects it first, so None stays the only choice
        /// if the database step fails. Each bill is then added with its code as a decimal string
        /// key and its name as text. For example, code 12 becomes key "12", which ToConfig later
        /// turns back into 12 with int.TryParse.
        /// </summary>
        private void InitializeBillParsers(List<DevExpress.XtraEditors.ComboBoxEdit> comboBoxEdits)
        {
            comboBoxEdits.ForEach(i =>
            {
                i.ComboBoxSetStyleEditDisable();
                i.ComboBoxAddItem(None, None);
                i.ComboBoxSetSelectByKey(None);
            });

            try
            {
                using (var conn = ModelDBServer.getConnection())
                {
                    // Returning here still runs the finally block. With the dictionary empty, the
                    // combos keep only None.
                    if (!conn.openDB())
                    {
                        return;
                    }

                    // The procedure receives the logged-in user's key, the shop id and the app
                    // version from AppCore.
                    conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    conn.addParameter("shop_id", AppCore.Instance.LoginUserShopID);
                    conn.addParameter("app_version", AppCore.Instance.AppVersion);
                    var dataTable = conn.execDatatableProcedure("csp_Bill_ObjList");
                    // A null table also exits through the finally block, leaving only None.
                    if (dataTable == null) return;

                    dataTable.AsEnumerable().ForEach(row =>
                    {
                        var billCode = string.Format("{0}", row["BillCode"]);
                        var billName = string.Format("{0}", row["BillName"]);

                        // int.Parse throws on a non-numeric BillCode, and Add throws on a repeated
                        // code. Either one jumps to the empty catch, so only rows read before the
                        // bad one are offered.
                        _billParserList.Add(int.Parse(billCode), billName);
                    });
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on every exit path, including both early returns and a caught exception,
                // and adds whatever bills were collected to all four combos.
                _billParserList.ForEach(kvp =>
                {
                    comboBoxEdits.ForEach(i => i.ComboBoxAddItem(string.Format("{0}", kvp.Key), kvp.Value));
                });
            }
        }

        /// <summary>
        /// The port list is fixed, not read from the machine: None, then COM1 to COM29, with None
        /// selected.
        /// </summary>
        private void InitializePortNames(List<DevExpress.XtraEditors.ComboBoxEdit> comboBoxEdits)
        {
            comboBoxEdits.ForEach(i => i.ComboBoxSetStyleEditDisable());
            comboBoxEdits.ForEach(i => i.ComboBoxAddItem(None, None));

            // The loop runs i from 1 through 29 inclusive, giving COM1 to COM29; with None that
            // makes 30 items per combo. Ports above COM29 cannot be chosen.
            for (var i = 1; i <= 29; i++)
            {
                var portName = string.Format("COM{0}", i);
                comboBoxEdits.ForEach(j => j.ComboBoxAddItem(portName, portName));
            }
            comboBoxEdits.ForEach(i => i.ComboBoxSetSelectByKey(None));
        }

        /// <summary>
        /// Keys are plain digits such as "115200", which ToConfig reads as int. The display text
        /// adds thousands separators. 9600 is preselected.
        /// </summary>
        private void InitializeBaudRates(List<DevExpress.XtraEditors.ComboBoxEdit> comboBoxEdits)
        {
            comboBoxEdits.ForEach(i =>
            {
                i.ComboBoxSetStyleEditDisable();
                i.ComboBoxAddItem("9600", "9,600");
                i.ComboBoxAddItem("19200", "19,200");
                i.ComboBoxAddItem("38400", "38,400");
                i.ComboBoxAddItem("57600", "57,600");
                i.ComboBoxAddItem("115200", "115,200");
                i.ComboBoxAddItem("128000", "128,000");
                i.ComboBoxSetSelectByKey("9600");
            });
        }

        /// <summary>
        /// Fills the controls from the saved file first, then calls Stop on the parser manager. No
        /// pipeline is registered again until SaveConfiguration runs.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            LoadConfiguration();
            _receiptOrderParserManager.Stop();
        }

        private void LoadConfiguration()
        {
            // The manager reads and parses the file. The result is enumerated twice below: once by
            // the Queue and once by AddRange.
            var serialPipelineConfigs = _receiptOrderParserManager.LoadConfiguration(ConfigurationFilePath);

            // The queue hands configs to groups 1 to 4 in file order. With two saved configs,
            // groups 1 and 2 are filled and groups 3 and 4 keep None, 9600 and unchecked. Configs
            // beyond the fourth are not shown but are still kept in the shared list.
            var configs = new Queue<SerialPipelineConfig>(serialPipelineConfigs);

            if (configs.Any())
                _pipeLineControls_1.InitializeControls(configs.Dequeue());
            if (configs.Any())
                _pipeLineControls_2.InitializeControls(configs.Dequeue());
            if (configs.Any())
                _pipeLineControls_3.InitializeControls(configs.Dequeue());
            if (configs.Any())
                _pipeLineControls_4.InitializeControls(configs.Dequeue());

            // Replaces the shared list with the loaded set, without touching the manager's
            // registrations.
            _serialPipelineConfigs.Clear();
            _serialPipelineConfigs.AddRange(serialPipelineConfigs);
        }

        /// <summary>
        /// ToConfig is called for each group in order. An invalid enabled group throws an
        /// ArgumentException before anything is written, so the file, the shared list and the
        /// manager stay unchanged. All four configs are saved, disabled ones included, so loading
        /// can restore every group.
        /// </summary>
        private void SaveConfiguration()
        {
            var serialPipelineConfigs = new List<SerialPipelineConfig>();

            var config_1 = _pipeLineControls_1.ToConfig();
            serialPipelineConfigs.Add(config_1);
            var config_2 = _pipeLineControls_2.ToConfig();
            serialPipelineConfigs.Add(config_2);
            var config_3 = _pipeLineControls_3.ToConfig();
            serialPipelineConfigs.Add(config_3);
            var config_4 = _pipeLineControls_4.ToConfig();
            serialPipelineConfigs.Add(config_4);

            // This check spans groups, while each group's own ports were already checked inside
            // ToConfig. Only the listen write and read ports of enabled configs are compared,
            // ignoring None. If group 1 uses COM3/COM4 and group 2 uses COM4/COM5, COM4 appears
            // twice and the exception text lists "COM4".
            var usedPorts = serialPipelineConfigs.Where(config => config.Enabled)
                .SelectMany(config => new List<string> { config.ListenWriteSerialConfig.PortName, config.ListenReadSerialConfig.PortName })
                .Where(portName => portName != None);
            var distinctPorts = usedPorts.Distinct();
            if (usedPorts.Count() != distinctPorts.Count())
            {
                var duplicatePorts = usedPorts.GroupBy(portName => portName).Where(group => group.Count() > 1).Select(group => group.Key);
                throw new ArgumentException("활성화 된 설정 중 중복되는 포트가 있습니다. (" + string.Join(",", duplicatePorts) + ")");
            }

            // The shared list is replaced only after every check has passed.
            _serialPipelineConfigs.Clear();
            _serialPipelineConfigs.AddRange(serialPipelineConfigs);

            // Writes to the same path as ConfigurationFilePath, as a JSON array of all four
            // configs.
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "OrderParserConifg.json"), JsonConvert.SerializeObject(_serialPipelineConfigs));

            // Clears all registrations and then registers only the enabled configs. Disabled ones
            // are kept only on disk.
            _receiptOrderParserManager.ClearPipelineConfigs();
            _serialPipelineConfigs.Where(config => config.Enabled).ForEach(config =>
            {
                _receiptOrderParserManager.RegisterPipelineConfig(config);
            });
        }

        /// <summary>
        /// On success shows a notice and closes with OK. Any exception, whether from validation, a
        /// duplicate port or the file write, shows its Message and leaves the dialog open with the
        /// user's input intact.
        /// </summary>
        private void CtrlBtn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                SaveConfiguration();

                DevExpress.XtraEditors.XtraMessageBox.Show("저장되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("설정 저장 중 오류가 발생하였습니다.\r\n(" + ex.Message + ")", "알림", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void CtrlBtn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Set for the length of one auto-install click and cleared in finally, so a click that
        /// arrives while it is still set returns at once.
        /// </summary>
        private bool IsAutoInstallRunning { get; set; }

        /// <summary>
        /// Asks for confirmation, because the current screen values are saved before installing.
        /// SaveConfiguration can throw, which skips AutoInstall. The error box formats the whole
        /// exception object, so it shows the type and stack as well as the message.
        /// </summary>
        private void CtrlBtn_AutoInstall_Click(object sender, EventArgs e)
        {
            if (IsAutoInstallRunning)
            {
                return;
            }

            IsAutoInstallRunning = true;

            try
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("현재 화면상의 설정값으로 저장됩니다.\r\n진행하시겠습니까?", "알림", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return;
                }
                SaveConfiguration();

                // 자동설치 및 설정
                AutoInstall();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("설치 중 오류가 발생하였습니다.\r\n({0})", ex), "알림", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                IsAutoInstallRunning = false;
            }
        }

        /// <summary>
        /// Appends one "- " prefixed line ending in CRLF to the status box, which AutoInstall
        /// empties at its start.
        /// </summary>
        private void SetAutoInstallStatus(string message)
        {
            CtrlTbx_AutoInstallStatus.Text += "- " + message + "\r\n";
        }

        /// <summary>
        /// Works in a SetupTemp folder beside the executable, deleting any older contents first. If
        /// ValidateInstallation returns false, nothing more happens this run. Otherwise the enabled
        /// listen ports from the saved list are checked to be present and distinct before the port
        /// pairs are created.
        /// </summary>
        private void AutoInstall()
        {
            CtrlTbx_AutoInstallStatus.Text = "";

            var setupTempDir = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "SetupTemp");

            if (Directory.Exists(setupTempDir))
            {
                Directory.Delete(setupTempDir, true);
            }

            Directory.CreateDirectory(setupTempDir);

            // A false result means the driver was just installed and a reboot is requested, so
            // port setup waits for a later click.
            if (!ValidateInstallation(setupTempDir, out var com0comFilePath))
            {
                return;
            }

            // Built from the saved list rather than the controls, so it reflects what
            // SaveConfiguration just stored. Print ports are not part of the pair setup.
            var usedPortNames = _serialPipelineConfigs.Where(config => config.Enabled)
                .SelectMany(config => new List<string> { config.ListenWriteSerialConfig.PortName, config.ListenReadSerialConfig.PortName })
                .Where(portName => portName != None);

            // Enabled configs that all have None as both listen ports, or no enabled configs at
            // all, give an empty sequence and end the run here.
            if (usedPortNames.Count() == 0)
            {
                SetAutoInstallStatus("활성화된 포트 설정이 없습니다.");
                SetAutoInstallStatus(" 자동설정을 종료합니다.");
                DevExpress.XtraEditors.XtraMessageBox.Show("활성화된 포트 설정이 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (usedPortNames.Distinct().Count() != usedPortNames.Count())
            {
                SetAutoInstallStatus("활성화된 설정 중 중복된 포트가 있습니다.");
                SetAutoInstallStatus(" 자동설정을 종료합니다.");
                DevExpress.XtraEditors.XtraMessageBox.Show("활성화된 설정 중 중복된 포트가 있습니다. 설정을 다시 확인해주세요", "알림", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SetAutoInstallStatus("com0com 설정을 진행합니다.");
            // setupc.exe is passed as a bare name in the commands, so the cmd working directory
            // must be the folder that holds it.
            SetupVirtualCOM(Path.GetDirectoryName(com0comFilePath));
        }

        /// <summary>
        /// com0com 설치를 검증하고, 설치되어 있지 않으면 내려받아 설치한 뒤 false를 반환합니다.
        /// </summary>
        private bool ValidateInstallation(string setupTempDir, out string com0comFilePath)
        {
            // Progress is reported only through the status box. Failures after the download are
            // both logged there and thrown to the click handler.
            SetAutoInstallStatus("설치 여부를 확인 중입니다...");

            // Returns "" when setupc.exe is in neither Program Files location.
            com0comFilePath = GetCom0ComFilePath();

            if (!string.IsNullOrEmpty(com0comFilePath))
            {
                // 설치되어 있었다면
                SetAutoInstallStatus("설치를 확인했습니다. ('" + com0comFilePath + "')");
                return true;
            }

            // 설치되어 있지 않았다면
            var downloadFileName = GetDownloadFileName(Environment.OSVersion);
            if (string.IsNullOrEmpty(downloadFileName))
            {
                SetAutoInstallStatus("OS 버전에 따른 올바른 파일명을 확인할 수 없습니다.");
                throw new Exception("OS 버전에 따른 올바른 파일명을 확인할 수 없습니다.");
            }

            // 파일 다운로드 후 설치
            SetAutoInstallStatus("파일 다운로드를 진행 중입니다...");

            // The download is synchronous and throws on network errors. The existence check here
            // covers the case where the call returns but no zip is present at the path.
            var savingPath = DownloadFile(setupTempDir, downloadFileName);
            if (!File.Exists(savingPath))
            {
                SetAutoInstallStatus("다운로드 경로('" + savingPath + "')에서 압축파일을 찾을 수 없습니다.");
                throw new FileNotFoundException("다운로드 경로에서 압축파일을 찾을 수 없습니다.", savingPath);
            }
            SetAutoInstallStatus("파일 다운로드가 완료되었습니다. ('" + savingPath + "')");

            SetAutoInstallStatus("압축을 해제 중입니다...");
            // The installer is expected at SetupTemp\name\name.exe. For example, with
            // "Windows7-64bit" the path is SetupTemp\Windows7-64bit\Windows7-64bit.exe.
            var setupFilePath = Path.Combine(ExtractFile(setupTempDir, downloadFileName, savingPath), downloadFileName + ".exe");

            if (!File.Exists(setupFilePath))
            {
                SetAutoInstallStatus("경로(" + setupFilePath + ")에서 설치파일을 찾을 수 없습니다.");
                throw new FileNotFoundException("경로에서 설치파일을 찾을 수 없습니다.", setupFilePath);
            }

            SetAutoInstallStatus("설치파일을 실행 중입니다... ('" + setupFilePath + "')");
            // Blocks the UI thread until the installer process exits. Its exit code is not read;
            // success is judged by the next lookup.
            InstallVirtualComDriver(setupFilePath);

            // Looks again, because setupc.exe should exist only after a successful install.
            com0comFilePath = GetCom0ComFilePath();

            if (string.IsNullOrEmpty(com0comFilePath))
            {
                SetAutoInstallStatus("com0com 실행파일을 찾을 수 없습니다. 정상적으로 설치되었는지 확인해주세요.");
                throw new FileNotFoundException("com0com 실행파일을 찾을 수 없습니다. 정상적으로 설치되었는지 확인해주세요.");
            }

            SetAutoInstallStatus("설치가 정상적으로 완료되었습니다. 재부팅 후 다시 시도해주세요.");
            DevExpress.XtraEditors.XtraMessageBox.Show("설치가 정상적으로 완료되었습니다. 재부팅 후 다시 시도해주세요.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Returns false even after a successful install, so AutoInstall stops before creating
            // any port pairs.
            return false;
        }

        /// <summary>
        /// Builds the URL from AppCore's download base plus /support/com0com/ and the package name
        /// with ".zip". Any previous zip at the target path is deleted first. The path is returned
        /// whether or not the file arrived, and the caller checks for it.
        /// </summary>
        private static string DownloadFile(string setupTempDir, string fileName)
        {
            var uri = AppCore.Instance.WebRestDownUri + "/support/com0com/" + fileName + ".zip";

            var savingDirectoryPath = setupTempDir;
            var savingPath = Path.Combine(savingDirectoryPath, fileName + ".zip");

            if (File.Exists(savingPath))
            {
                File.Delete(savingPath);
            }

            using (var wc = new WebClient())
            {
                wc.DownloadProgressChanged += (s, e) =>
                {
                };
                wc.DownloadFileCompleted += (s, e) =>
                {
                };
                wc.DownloadFile(uri, savingPath);
            }

            return savingPath;
        }

        /// <summary>
        /// Chooses between two package names from the OS version and bitness. The 64-bit name is
        /// returned only for 6.1, 6.2 and 7.1 on a 64-bit OS; every other version, 10.0 included,
        /// falls back to "Windows7-32bit". For example, version 6.1 on 64-bit gives
        /// "Windows7-64bit", and 5.1 gives "Windows7-32bit".
        /// </summary>
        private string GetDownloadFileName(System.OperatingSystem os)
        {
            var osVersion = os.Version;

            switch (osVersion.Major)
            {
                case 5:
                    switch (osVersion.Minor)
                    {
                        case 1:
                            return "Windows7-32bit";
                        case 2:
                            return "Windows7-32bit";
                    }
                    break;
                case 7:
                    switch (osVersion.Minor)
                    {
                        case 1:
                            if (!Environment.Is64BitOperatingSystem)
                            {
                                return "Windows7-32bit";
                            }
                            else
                            {
                                return "Windows7-64bit";
                            }
                    }
                    break;
                case 6:
                    switch (osVersion.Minor)
                    {
                        case 2:
                            if (!Environment.Is64BitOperatingSystem)
                            {
                                return "Windows7-32bit";
                            }
                            else
                            {
                                return "Windows7-64bit";
                            }
                        case 1:
                            if (!Environment.Is64BitOperatingSystem)
                            {
                                return "Windows7-32bit";
                            }
                            else
                            {
                                return "Windows7-64bit";
                            }
                    }
                    break;
            }

            return "Windows7-32bit";
        }

        /// <summary>
        /// Extracts into a fresh SetupTemp\fileName folder and returns that folder. The folder is
        /// deleted and recreated first because ZipFile.ExtractToDirectory throws if a file it
        /// extracts already exists.
        /// </summary>
        private string ExtractFile(string setupTempDir, string fileName, string savingPath)
        {
            var targetExtractDir = Path.Combine(setupTempDir, fileName);

            if (Directory.Exists(targetExtractDir))
            {
                Directory.Delete(targetExtractDir, true);
            }
            Directory.CreateDirectory(targetExtractDir);

            ZipFile.ExtractToDirectory(savingPath, targetExtractDir);

            return targetExtractDir;
        }

        /// <summary>
        /// Starts the installer directly, without the shell, with its window shown, and waits for
        /// it to finish.
        /// </summary>
        private void InstallVirtualComDriver(string setupFilePath)
        {
            using (Process proc = new Process())
            {
                proc.StartInfo.FileName = setupFilePath;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = false;

                proc.Start();
                proc.WaitForExit();
            }
        }

        /// <summary>
        /// Requires the whole string to be "COM" followed by one or more digits, with a
        /// case-sensitive match. "COM12" passes, while "com12", "COM" and "COM1 x" fail. It is
        /// applied to each name before it is put into a setupc command line.
        /// </summary>
        private static bool IsValidPortName(string portName)
        {
            return !string.IsNullOrEmpty(portName) && Regex.IsMatch(portName, @"^COM[0-9]+$");
        }

        /// <summary>
        /// Runs one hidden cmd.exe with redirected input and output, writes one setupc command per
        /// eligible config, then sends exit and waits. BeginOutputReadLine keeps draining stdout
        /// asynchronously; no OutputDataReceived handler is attached, so the lines are discarded.
        /// </summary>
        private void SetupVirtualCOM(string workingDirectory)
        {
            using (Process process = new Process())
            {
                process.StartInfo = new ProcessStartInfo("cmd.exe")
                {
                    WorkingDirectory = workingDirectory,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };

                process.Start();
                process.BeginOutputReadLine();

                // Keeps enabled configs whose listen write and read ports are both set, meaning
                // neither None nor empty. A config with COM3 and COM4 produces "setupc.exe install
                // PortName=COM3 PortName=COM4", which creates one virtual pair linking the two.
                _serialPipelineConfigs
                    .Where(config => config.Enabled)
                    .Where(config => config.ListenWriteSerialConfig.PortName != None)
                    .Where(config => !string.IsNullOrEmpty(config.ListenWriteSerialConfig.PortName))
                    .Where(config => config.ListenReadSerialConfig.PortName != None)
                    .Where(config => !string.IsNullOrEmpty(config.ListenReadSerialConfig.PortName))
                    .ForEach(config =>
                    {
                        string writeSerialConfigPortName = config.ListenWriteSerialConfig.PortName;
                        string readSerialConfigPortName = config.ListenReadSerialConfig.PortName;

                        try
                        {
                            // This return leaves only the current lambda call, so the loop moves
                            // on to the next config.
                            if (!IsValidPortName(writeSerialConfigPortName) || !IsValidPortName(readSerialConfigPortName))
                            {
                                SetAutoInstallStatus("가상포트 쌍을 설정을 실패했습니다. (" + writeSerialConfigPortName + "/" + readSerialConfigPortName + ")");
                                return;
                            }

                            SetAutoInstallStatus("가상포트 쌍을 설정합니다. (" + writeSerialConfigPortName + "/" + readSerialConfigPortName + ")");
                            var command = "setupc.exe install PortName=" + writeSerialConfigPortName + " PortName=" + readSerialConfigPortName;
                            // The line is only queued to cmd's input and its result is not
                            // awaited. The "completed" status that follows therefore records that
                            // the command was sent, not what setupc reported.
                            process.StandardInput.WriteLine(command);

                            SetAutoInstallStatus("가상포트 쌍을 설정을 완료했습니다. (" + writeSerialConfigPortName + "/" + readSerialConfigPortName + ")");
                        }
                        catch (Exception e)
                        {
                            SetAutoInstallStatus("가상포트 쌍을 설정을 실패했습니다. (" + writeSerialConfigPortName + "/" + readSerialConfigPortName + ")");
                            SetAutoInstallStatus(": " + e.Message);
                        }
                    });

                // The exit is queued after all install commands, so cmd runs them first.
                // WaitForExit then blocks the UI until they finish.
                process.StandardInput.WriteLine("exit");
                process.WaitForExit();
            }
        }

        /// <summary>
        /// Checks the 64-bit Program Files path first and then the x86 one, returning "" when
        /// neither holds setupc.exe. Callers test the result with IsNullOrEmpty.
        /// </summary>
        private string GetCom0ComFilePath()
        {
            var filePath = @"C:\Program Files\com0com\setupc.exe";
            if (File.Exists(filePath))
            {
                return filePath;
            }

            filePath = @"C:\Program Files (x86)\com0com\setupc.exe";
            if (File.Exists(filePath))
            {
                return filePath;
            }

            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four identical groups, each with an enable check box, bill parser, listen write
        /// and read ports, listen baud, print port and print baud. It also adds the status box and
        /// three buttons. Only the auto-install, save and cancel buttons get handlers here; the
        /// check boxes are wired by SerialPipelineConfigControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_BillParser_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenWritePort_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_ListenBaudRate_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_PrintWriteBaudRate_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenReadPort_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlChk_PipeLineEnabled_1 = new DevExpress.XtraEditors.CheckEdit();
            this.CtrlChk_PipeLineEnabled_2 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_PrintWritePort_1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlBtn_AutoInstall = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlGroup_1 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlGroup_2 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlCbx_BillParser_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenBaudRate_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_PrintWriteBaudRate_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenWritePort_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_ListenReadPort_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_PrintWritePort_2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlGroup_3 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlCbx_BillParser_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenBaudRate_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_PrintWriteBaudRate_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlChk_PipeLineEnabled_3 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenWritePort_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_ListenReadPort_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_PrintWritePort_3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlGroup_4 = new DevExpress.XtraEditors.GroupControl();
            this.CtrlCbx_BillParser_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenBaudRate_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_PrintWriteBaudRate_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlChk_PipeLineEnabled_4 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.CtrlCbx_ListenWritePort_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_ListenReadPort_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlCbx_PrintWritePort_4 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.CtrlBtn_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlBtn_Save = new DevExpress.XtraEditors.SimpleButton();
            this.CtrlTbx_AutoInstallStatus = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_1)).BeginInit();
            this.CtrlGroup_1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_2)).BeginInit();
            this.CtrlGroup_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_3)).BeginInit();
            this.CtrlGroup_3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_4)).BeginInit();
            this.CtrlGroup_4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_4.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(13, 60);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(58, 13);
            this.labelControl6.TabIndex = 15;
            this.labelControl6.Text = "*연동대상";
            // 
            // CtrlCbx_BillParser_1
            // 
            this.CtrlCbx_BillParser_1.Location = new System.Drawing.Point(76, 57);
            this.CtrlCbx_BillParser_1.Name = "CtrlCbx_BillParser_1";
            this.CtrlCbx_BillParser_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_BillParser_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_BillParser_1.TabIndex = 14;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(13, 86);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(58, 13);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "*입력포트";
            // 
            // CtrlCbx_ListenWritePort_1
            // 
            this.CtrlCbx_ListenWritePort_1.Location = new System.Drawing.Point(76, 83);
            this.CtrlCbx_ListenWritePort_1.Name = "CtrlCbx_ListenWritePort_1";
            this.CtrlCbx_ListenWritePort_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenWritePort_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenWritePort_1.TabIndex = 16;
            // 
            // CtrlCbx_ListenBaudRate_1
            // 
            this.CtrlCbx_ListenBaudRate_1.Location = new System.Drawing.Point(76, 135);
            this.CtrlCbx_ListenBaudRate_1.Name = "CtrlCbx_ListenBaudRate_1";
            this.CtrlCbx_ListenBaudRate_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenBaudRate_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenBaudRate_1.TabIndex = 19;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(13, 138);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(58, 13);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "*연동속도";
            // 
            // CtrlCbx_PrintWriteBaudRate_1
            // 
            this.CtrlCbx_PrintWriteBaudRate_1.Location = new System.Drawing.Point(76, 188);
            this.CtrlCbx_PrintWriteBaudRate_1.Name = "CtrlCbx_PrintWriteBaudRate_1";
            this.CtrlCbx_PrintWriteBaudRate_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWriteBaudRate_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWriteBaudRate_1.TabIndex = 24;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(19, 191);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(52, 13);
            this.labelControl10.TabIndex = 23;
            this.labelControl10.Text = "연동속도";
            // 
            // CtrlCbx_ListenReadPort_1
            // 
            this.CtrlCbx_ListenReadPort_1.Location = new System.Drawing.Point(76, 109);
            this.CtrlCbx_ListenReadPort_1.Name = "CtrlCbx_ListenReadPort_1";
            this.CtrlCbx_ListenReadPort_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenReadPort_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenReadPort_1.TabIndex = 21;
            // 
            // CtrlChk_PipeLineEnabled_1
            // 
            this.CtrlChk_PipeLineEnabled_1.Location = new System.Drawing.Point(9, 31);
            this.CtrlChk_PipeLineEnabled_1.Name = "CtrlChk_PipeLineEnabled_1";
            this.CtrlChk_PipeLineEnabled_1.Properties.Caption = "사용하기";
            this.CtrlChk_PipeLineEnabled_1.Size = new System.Drawing.Size(75, 20);
            this.CtrlChk_PipeLineEnabled_1.TabIndex = 39;
            // 
            // CtrlChk_PipeLineEnabled_2
            // 
            this.CtrlChk_PipeLineEnabled_2.Location = new System.Drawing.Point(9, 31);
            this.CtrlChk_PipeLineEnabled_2.Name = "CtrlChk_PipeLineEnabled_2";
            this.CtrlChk_PipeLineEnabled_2.Properties.Caption = "사용하기";
            this.CtrlChk_PipeLineEnabled_2.Size = new System.Drawing.Size(75, 20);
            this.CtrlChk_PipeLineEnabled_2.TabIndex = 40;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 165);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 13);
            this.labelControl1.TabIndex = 74;
            this.labelControl1.Text = "출력포트";
            // 
            // CtrlCbx_PrintWritePort_1
            // 
            this.CtrlCbx_PrintWritePort_1.Location = new System.Drawing.Point(76, 162);
            this.CtrlCbx_PrintWritePort_1.Name = "CtrlCbx_PrintWritePort_1";
            this.CtrlCbx_PrintWritePort_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWritePort_1.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWritePort_1.TabIndex = 73;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(13, 112);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(58, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "*수신포트";
            // 
            // CtrlBtn_AutoInstall
            // 
            this.CtrlBtn_AutoInstall.Location = new System.Drawing.Point(432, 66);
            this.CtrlBtn_AutoInstall.Name = "CtrlBtn_AutoInstall";
            this.CtrlBtn_AutoInstall.Size = new System.Drawing.Size(354, 26);
            this.CtrlBtn_AutoInstall.TabIndex = 89;
            this.CtrlBtn_AutoInstall.Text = "가상포트 자동설치 및 설정하기";
            this.CtrlBtn_AutoInstall.Click += new System.EventHandler(this.CtrlBtn_AutoInstall_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Location = new System.Drawing.Point(432, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(327, 26);
            this.labelControl2.TabIndex = 92;
            this.labelControl2.Text = "※ 최소 1개 이상의 주문연동 설정을 완료 후 사용하기를 \r\n체크하신 후에 아래 자동설치를 진행해주세요.";
            // 
            // CtrlGroup_1
            // 
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_BillParser_1);
            this.CtrlGroup_1.Controls.Add(this.labelControl6);
            this.CtrlGroup_1.Controls.Add(this.labelControl7);
            this.CtrlGroup_1.Controls.Add(this.labelControl8);
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_ListenBaudRate_1);
            this.CtrlGroup_1.Controls.Add(this.labelControl9);
            this.CtrlGroup_1.Controls.Add(this.labelControl10);
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_PrintWriteBaudRate_1);
            this.CtrlGroup_1.Controls.Add(this.CtrlChk_PipeLineEnabled_1);
            this.CtrlGroup_1.Controls.Add(this.labelControl1);
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_ListenWritePort_1);
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_ListenReadPort_1);
            this.CtrlGroup_1.Controls.Add(this.CtrlCbx_PrintWritePort_1);
            this.CtrlGroup_1.Location = new System.Drawing.Point(12, 12);
            this.CtrlGroup_1.Name = "CtrlGroup_1";
            this.CtrlGroup_1.Size = new System.Drawing.Size(204, 221);
            this.CtrlGroup_1.TabIndex = 94;
            this.CtrlGroup_1.Text = "주문연동 설정 1";
            // 
            // CtrlGroup_2
            // 
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_BillParser_2);
            this.CtrlGroup_2.Controls.Add(this.labelControl14);
            this.CtrlGroup_2.Controls.Add(this.labelControl21);
            this.CtrlGroup_2.Controls.Add(this.labelControl28);
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_ListenBaudRate_2);
            this.CtrlGroup_2.Controls.Add(this.labelControl34);
            this.CtrlGroup_2.Controls.Add(this.labelControl36);
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_PrintWriteBaudRate_2);
            this.CtrlGroup_2.Controls.Add(this.labelControl39);
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_ListenWritePort_2);
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_ListenReadPort_2);
            this.CtrlGroup_2.Controls.Add(this.CtrlCbx_PrintWritePort_2);
            this.CtrlGroup_2.Controls.Add(this.CtrlChk_PipeLineEnabled_2);
            this.CtrlGroup_2.Location = new System.Drawing.Point(222, 12);
            this.CtrlGroup_2.Name = "CtrlGroup_2";
            this.CtrlGroup_2.Size = new System.Drawing.Size(204, 221);
            this.CtrlGroup_2.TabIndex = 95;
            this.CtrlGroup_2.Text = "주문연동 설정 2";
            // 
            // CtrlCbx_BillParser_2
            // 
            this.CtrlCbx_BillParser_2.Location = new System.Drawing.Point(76, 57);
            this.CtrlCbx_BillParser_2.Name = "CtrlCbx_BillParser_2";
            this.CtrlCbx_BillParser_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_BillParser_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_BillParser_2.TabIndex = 14;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(13, 60);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(58, 13);
            this.labelControl14.TabIndex = 15;
            this.labelControl14.Text = "*연동대상";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(13, 86);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(58, 13);
            this.labelControl21.TabIndex = 17;
            this.labelControl21.Text = "*입력포트";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(13, 138);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(58, 13);
            this.labelControl28.TabIndex = 18;
            this.labelControl28.Text = "*연동속도";
            // 
            // CtrlCbx_ListenBaudRate_2
            // 
            this.CtrlCbx_ListenBaudRate_2.Location = new System.Drawing.Point(76, 135);
            this.CtrlCbx_ListenBaudRate_2.Name = "CtrlCbx_ListenBaudRate_2";
            this.CtrlCbx_ListenBaudRate_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenBaudRate_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenBaudRate_2.TabIndex = 19;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(13, 112);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(58, 13);
            this.labelControl34.TabIndex = 20;
            this.labelControl34.Text = "*수신포트";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(19, 191);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(52, 13);
            this.labelControl36.TabIndex = 23;
            this.labelControl36.Text = "연동속도";
            // 
            // CtrlCbx_PrintWriteBaudRate_2
            // 
            this.CtrlCbx_PrintWriteBaudRate_2.Location = new System.Drawing.Point(76, 188);
            this.CtrlCbx_PrintWriteBaudRate_2.Name = "CtrlCbx_PrintWriteBaudRate_2";
            this.CtrlCbx_PrintWriteBaudRate_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWriteBaudRate_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWriteBaudRate_2.TabIndex = 24;
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(19, 165);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(52, 13);
            this.labelControl39.TabIndex = 74;
            this.labelControl39.Text = "출력포트";
            // 
            // CtrlCbx_ListenWritePort_2
            // 
            this.CtrlCbx_ListenWritePort_2.Location = new System.Drawing.Point(76, 83);
            this.CtrlCbx_ListenWritePort_2.Name = "CtrlCbx_ListenWritePort_2";
            this.CtrlCbx_ListenWritePort_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenWritePort_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenWritePort_2.TabIndex = 16;
            // 
            // CtrlCbx_ListenReadPort_2
            // 
            this.CtrlCbx_ListenReadPort_2.Location = new System.Drawing.Point(76, 109);
            this.CtrlCbx_ListenReadPort_2.Name = "CtrlCbx_ListenReadPort_2";
            this.CtrlCbx_ListenReadPort_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenReadPort_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenReadPort_2.TabIndex = 21;
            // 
            // CtrlCbx_PrintWritePort_2
            // 
            this.CtrlCbx_PrintWritePort_2.Location = new System.Drawing.Point(76, 162);
            this.CtrlCbx_PrintWritePort_2.Name = "CtrlCbx_PrintWritePort_2";
            this.CtrlCbx_PrintWritePort_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWritePort_2.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWritePort_2.TabIndex = 73;
            // 
            // CtrlGroup_3
            // 
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_BillParser_3);
            this.CtrlGroup_3.Controls.Add(this.labelControl3);
            this.CtrlGroup_3.Controls.Add(this.labelControl4);
            this.CtrlGroup_3.Controls.Add(this.labelControl5);
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_ListenBaudRate_3);
            this.CtrlGroup_3.Controls.Add(this.labelControl12);
            this.CtrlGroup_3.Controls.Add(this.labelControl13);
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_PrintWriteBaudRate_3);
            this.CtrlGroup_3.Controls.Add(this.CtrlChk_PipeLineEnabled_3);
            this.CtrlGroup_3.Controls.Add(this.labelControl15);
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_ListenWritePort_3);
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_ListenReadPort_3);
            this.CtrlGroup_3.Controls.Add(this.CtrlCbx_PrintWritePort_3);
            this.CtrlGroup_3.Location = new System.Drawing.Point(10, 239);
            this.CtrlGroup_3.Name = "CtrlGroup_3";
            this.CtrlGroup_3.Size = new System.Drawing.Size(204, 221);
            this.CtrlGroup_3.TabIndex = 95;
            this.CtrlGroup_3.Text = "주문연동 설정 3";
            // 
            // CtrlCbx_BillParser_3
            // 
            this.CtrlCbx_BillParser_3.Location = new System.Drawing.Point(76, 57);
            this.CtrlCbx_BillParser_3.Name = "CtrlCbx_BillParser_3";
            this.CtrlCbx_BillParser_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_BillParser_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_BillParser_3.TabIndex = 14;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 13);
            this.labelControl3.TabIndex = 15;
            this.labelControl3.Text = "*연동대상";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 86);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(58, 13);
            this.labelControl4.TabIndex = 17;
            this.labelControl4.Text = "*입력포트";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(13, 138);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(58, 13);
            this.labelControl5.TabIndex = 18;
            this.labelControl5.Text = "*연동속도";
            // 
            // CtrlCbx_ListenBaudRate_3
            // 
            this.CtrlCbx_ListenBaudRate_3.Location = new System.Drawing.Point(76, 135);
            this.CtrlCbx_ListenBaudRate_3.Name = "CtrlCbx_ListenBaudRate_3";
            this.CtrlCbx_ListenBaudRate_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenBaudRate_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenBaudRate_3.TabIndex = 19;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(13, 112);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(58, 13);
            this.labelControl12.TabIndex = 20;
            this.labelControl12.Text = "*수신포트";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(19, 191);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "연동속도";
            // 
            // CtrlCbx_PrintWriteBaudRate_3
            // 
            this.CtrlCbx_PrintWriteBaudRate_3.Location = new System.Drawing.Point(76, 188);
            this.CtrlCbx_PrintWriteBaudRate_3.Name = "CtrlCbx_PrintWriteBaudRate_3";
            this.CtrlCbx_PrintWriteBaudRate_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWriteBaudRate_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWriteBaudRate_3.TabIndex = 24;
            // 
            // CtrlChk_PipeLineEnabled_3
            // 
            this.CtrlChk_PipeLineEnabled_3.Location = new System.Drawing.Point(9, 31);
            this.CtrlChk_PipeLineEnabled_3.Name = "CtrlChk_PipeLineEnabled_3";
            this.CtrlChk_PipeLineEnabled_3.Properties.Caption = "사용하기";
            this.CtrlChk_PipeLineEnabled_3.Size = new System.Drawing.Size(75, 20);
            this.CtrlChk_PipeLineEnabled_3.TabIndex = 39;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(19, 165);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(52, 13);
            this.labelControl15.TabIndex = 74;
            this.labelControl15.Text = "출력포트";
            // 
            // CtrlCbx_ListenWritePort_3
            // 
            this.CtrlCbx_ListenWritePort_3.Location = new System.Drawing.Point(76, 83);
            this.CtrlCbx_ListenWritePort_3.Name = "CtrlCbx_ListenWritePort_3";
            this.CtrlCbx_ListenWritePort_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenWritePort_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenWritePort_3.TabIndex = 16;
            // 
            // CtrlCbx_ListenReadPort_3
            // 
            this.CtrlCbx_ListenReadPort_3.Location = new System.Drawing.Point(76, 109);
            this.CtrlCbx_ListenReadPort_3.Name = "CtrlCbx_ListenReadPort_3";
            this.CtrlCbx_ListenReadPort_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenReadPort_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenReadPort_3.TabIndex = 21;
            // 
            // CtrlCbx_PrintWritePort_3
            // 
            this.CtrlCbx_PrintWritePort_3.Location = new System.Drawing.Point(76, 162);
            this.CtrlCbx_PrintWritePort_3.Name = "CtrlCbx_PrintWritePort_3";
            this.CtrlCbx_PrintWritePort_3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWritePort_3.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWritePort_3.TabIndex = 73;
            // 
            // CtrlGroup_4
            // 
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_BillParser_4);
            this.CtrlGroup_4.Controls.Add(this.labelControl16);
            this.CtrlGroup_4.Controls.Add(this.labelControl17);
            this.CtrlGroup_4.Controls.Add(this.labelControl18);
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_ListenBaudRate_4);
            this.CtrlGroup_4.Controls.Add(this.labelControl19);
            this.CtrlGroup_4.Controls.Add(this.labelControl20);
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_PrintWriteBaudRate_4);
            this.CtrlGroup_4.Controls.Add(this.CtrlChk_PipeLineEnabled_4);
            this.CtrlGroup_4.Controls.Add(this.labelControl22);
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_ListenWritePort_4);
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_ListenReadPort_4);
            this.CtrlGroup_4.Controls.Add(this.CtrlCbx_PrintWritePort_4);
            this.CtrlGroup_4.Location = new System.Drawing.Point(222, 239);
            this.CtrlGroup_4.Name = "CtrlGroup_4";
            this.CtrlGroup_4.Size = new System.Drawing.Size(204, 221);
            this.CtrlGroup_4.TabIndex = 96;
            this.CtrlGroup_4.Text = "주문연동 설정 4";
            // 
            // CtrlCbx_BillParser_4
            // 
            this.CtrlCbx_BillParser_4.Location = new System.Drawing.Point(76, 57);
            this.CtrlCbx_BillParser_4.Name = "CtrlCbx_BillParser_4";
            this.CtrlCbx_BillParser_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_BillParser_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_BillParser_4.TabIndex = 14;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(13, 60);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(58, 13);
            this.labelControl16.TabIndex = 15;
            this.labelControl16.Text = "*연동대상";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(13, 86);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(58, 13);
            this.labelControl17.TabIndex = 17;
            this.labelControl17.Text = "*입력포트";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(13, 138);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(58, 13);
            this.labelControl18.TabIndex = 18;
            this.labelControl18.Text = "*연동속도";
            // 
            // CtrlCbx_ListenBaudRate_4
            // 
            this.CtrlCbx_ListenBaudRate_4.Location = new System.Drawing.Point(76, 135);
            this.CtrlCbx_ListenBaudRate_4.Name = "CtrlCbx_ListenBaudRate_4";
            this.CtrlCbx_ListenBaudRate_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenBaudRate_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenBaudRate_4.TabIndex = 19;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(13, 112);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(58, 13);
            this.labelControl19.TabIndex = 20;
            this.labelControl19.Text = "*수신포트";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(19, 191);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(52, 13);
            this.labelControl20.TabIndex = 23;
            this.labelControl20.Text = "연동속도";
            // 
            // CtrlCbx_PrintWriteBaudRate_4
            // 
            this.CtrlCbx_PrintWriteBaudRate_4.Location = new System.Drawing.Point(76, 188);
            this.CtrlCbx_PrintWriteBaudRate_4.Name = "CtrlCbx_PrintWriteBaudRate_4";
            this.CtrlCbx_PrintWriteBaudRate_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWriteBaudRate_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWriteBaudRate_4.TabIndex = 24;
            // 
            // CtrlChk_PipeLineEnabled_4
            // 
            this.CtrlChk_PipeLineEnabled_4.Location = new System.Drawing.Point(9, 31);
            this.CtrlChk_PipeLineEnabled_4.Name = "CtrlChk_PipeLineEnabled_4";
            this.CtrlChk_PipeLineEnabled_4.Properties.Caption = "사용하기";
            this.CtrlChk_PipeLineEnabled_4.Size = new System.Drawing.Size(75, 20);
            this.CtrlChk_PipeLineEnabled_4.TabIndex = 39;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(19, 165);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(52, 13);
            this.labelControl22.TabIndex = 74;
            this.labelControl22.Text = "출력포트";
            // 
            // CtrlCbx_ListenWritePort_4
            // 
            this.CtrlCbx_ListenWritePort_4.Location = new System.Drawing.Point(76, 83);
            this.CtrlCbx_ListenWritePort_4.Name = "CtrlCbx_ListenWritePort_4";
            this.CtrlCbx_ListenWritePort_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenWritePort_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenWritePort_4.TabIndex = 16;
            // 
            // CtrlCbx_ListenReadPort_4
            // 
            this.CtrlCbx_ListenReadPort_4.Location = new System.Drawing.Point(76, 109);
            this.CtrlCbx_ListenReadPort_4.Name = "CtrlCbx_ListenReadPort_4";
            this.CtrlCbx_ListenReadPort_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_ListenReadPort_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_ListenReadPort_4.TabIndex = 21;
            // 
            // CtrlCbx_PrintWritePort_4
            // 
            this.CtrlCbx_PrintWritePort_4.Location = new System.Drawing.Point(76, 162);
            this.CtrlCbx_PrintWritePort_4.Name = "CtrlCbx_PrintWritePort_4";
            this.CtrlCbx_PrintWritePort_4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CtrlCbx_PrintWritePort_4.Size = new System.Drawing.Size(118, 20);
            this.CtrlCbx_PrintWritePort_4.TabIndex = 73;
            // 
            // CtrlBtn_Cancel
            // 
            this.CtrlBtn_Cancel.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel;
            this.CtrlBtn_Cancel.Appearance.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_over;
            this.CtrlBtn_Cancel.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Cancel.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_cancel_click;
            this.CtrlBtn_Cancel.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Cancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Cancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.CtrlBtn_Cancel.Location = new System.Drawing.Point(699, 466);
            this.CtrlBtn_Cancel.Name = "CtrlBtn_Cancel";
            this.CtrlBtn_Cancel.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Cancel.TabIndex = 98;
            this.CtrlBtn_Cancel.Click += new System.EventHandler(this.CtrlBtn_Cancel_Click);
            // 
            // CtrlBtn_Save
            // 
            this.CtrlBtn_Save.Appearance.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save;
            this.CtrlBtn_Save.Appearance.Options.UseImage = true;
            this.CtrlBtn_Save.AppearanceHovered.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_over;
            this.CtrlBtn_Save.AppearanceHovered.Options.UseImage = true;
            this.CtrlBtn_Save.AppearancePressed.Image = global::BelleNor.ShopUserPc.Properties.Resources.comunication_button_save_click;
            this.CtrlBtn_Save.AppearancePressed.Options.UseImage = true;
            this.CtrlBtn_Save.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.CtrlBtn_Save.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.CtrlBtn_Save.Location = new System.Drawing.Point(601, 466);
            this.CtrlBtn_Save.Name = "CtrlBtn_Save";
            this.CtrlBtn_Save.Size = new System.Drawing.Size(87, 38);
            this.CtrlBtn_Save.TabIndex = 97;
            this.CtrlBtn_Save.Click += new System.EventHandler(this.CtrlBtn_Save_Click);
            // 
            // CtrlTbx_AutoInstallStatus
            // 
            this.CtrlTbx_AutoInstallStatus.Location = new System.Drawing.Point(432, 98);
            this.CtrlTbx_AutoInstallStatus.Multiline = true;
            this.CtrlTbx_AutoInstallStatus.Name = "CtrlTbx_AutoInstallStatus";
            this.CtrlTbx_AutoInstallStatus.ReadOnly = true;
            this.CtrlTbx_AutoInstallStatus.Size = new System.Drawing.Size(354, 362);
            this.CtrlTbx_AutoInstallStatus.TabIndex = 99;
            // 
            // FormDlgConfigOrderInputV3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(798, 514);
            this.ControlBox = true;
            this.Controls.Add(this.CtrlTbx_AutoInstallStatus);
            this.Controls.Add(this.CtrlBtn_Cancel);
            this.Controls.Add(this.CtrlBtn_Save);
            this.Controls.Add(this.CtrlGroup_4);
            this.Controls.Add(this.CtrlGroup_3);
            this.Controls.Add(this.CtrlGroup_2);
            this.Controls.Add(this.CtrlGroup_1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.CtrlBtn_AutoInstall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormDlgConfigOrderInputV3";
            this.Text = "프린트출력 주문연동 설정 V3";
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_1)).EndInit();
            this.CtrlGroup_1.ResumeLayout(false);
            this.CtrlGroup_1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_2)).EndInit();
            this.CtrlGroup_2.ResumeLayout(false);
            this.CtrlGroup_2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_3)).EndInit();
            this.CtrlGroup_3.ResumeLayout(false);
            this.CtrlGroup_3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlGroup_4)).EndInit();
            this.CtrlGroup_4.ResumeLayout(false);
            this.CtrlGroup_4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_BillParser_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenBaudRate_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWriteBaudRate_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlChk_PipeLineEnabled_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenWritePort_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_ListenReadPort_4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlCbx_PrintWritePort_4.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs a bill code with its display name.
        /// </summary>
        internal class BillParserCompositeItem
        {
            public int BillCode { get; set; }
            public string BillName { get; set; }
        }

        /// <summary>
        /// Binds one group's seven controls. It keeps their enabled state in step with the check
        /// box and converts between a SerialPipelineConfig and the selections in the controls.
        /// </summary>
        internal class SerialPipelineConfigControls
        {
            private readonly DevExpress.XtraEditors.CheckEdit _pipelineEnabledControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _billParserControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _listenWriteControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _listenReadControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _listenBaudRateControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _printWriteControl;
            private readonly DevExpress.XtraEditors.ComboBoxEdit _printBaudRateControl;
            /// <summary>
            /// Kept as a field so that the same delegate instance is both subscribed and invoked
            /// once by the constructor.
            /// </summary>
            private EventHandler _enableChanged;

            public SerialPipelineConfigControls(DevExpress.XtraEditors.CheckEdit pipelineEnabledControl,
                DevExpress.XtraEditors.ComboBoxEdit billParserControl,
                DevExpress.XtraEditors.ComboBoxEdit listenWriteControl, DevExpress.XtraEditors.ComboBoxEdit listenReadControl, DevExpress.XtraEditors.ComboBoxEdit listenBaudRateControl,
                DevExpress.XtraEditors.ComboBoxEdit printWriteControl, DevExpress.XtraEditors.ComboBoxEdit printBaudRateControl)
            {
                _pipelineEnabledControl = pipelineEnabledControl;
                _billParserControl = billParserControl;
                _listenWriteControl = listenWriteControl;
                _listenReadControl = listenReadControl;
                _listenBaudRateControl = listenBaudRateControl;
                _printWriteControl = printWriteControl;
                _printBaudRateControl = printBaudRateControl;

                _enableChanged = new EventHandler(OnEnableChanged);
                _pipelineEnabledControl.CheckedChanged += _enableChanged;

                // Applies the check box's current state right away instead of waiting for the
                // first change.
                _enableChanged(this, EventArgs.Empty);
            }

            /// <summary>
            /// All six inputs follow the check box, while the check box itself stays enabled so the
            /// group can be switched back on.
            /// </summary>
            private void OnEnableChanged(object sender, EventArgs e)
            {
                var enable = _pipelineEnabledControl.Checked;

                _billParserControl.Enabled = enable;
                _listenWriteControl.Enabled = enable;
                _listenReadControl.Enabled = enable;
                _listenBaudRateControl.Enabled = enable;
                _printWriteControl.Enabled = enable;
                _printBaudRateControl.Enabled = enable;
            }

            /// <summary>
            /// Setting Checked first raises CheckedChanged when the value changes, so the inputs
            /// are enabled or disabled before their selections are set. The listen baud rate comes
            /// from the read-side config only. A null print config leaves the print combos at their
            /// current selections.
            /// </summary>
            public void InitializeControls(SerialPipelineConfig config)
            {
                _pipelineEnabledControl.Checked = config.Enabled;
                _billParserControl.ComboBoxSetSelectByKey(config.BillCode);
                _listenWriteControl.ComboBoxSetSelectByKey(config.ListenWriteSerialConfig.PortName);
                _listenReadControl.ComboBoxSetSelectByKey(config.ListenReadSerialConfig.PortName);
                _listenBaudRateControl.ComboBoxSetSelectByKey(config.ListenReadSerialConfig.BaudRate);
                if (config.PrintWriteSerialConfig != null)
                {
                    _printWriteControl.ComboBoxSetSelectByKey(config.PrintWriteSerialConfig.PortName);
                    _printBaudRateControl.ComboBoxSetSelectByKey(config.PrintWriteSerialConfig.BaudRate);
                }
            }

            /// <summary>
            /// Checks anything only when the group is enabled, and collects every problem into one
            /// newline-separated message instead of stopping at the first. For example, an enabled
            /// group with no bill parser and no write port yields two lines.
            /// </summary>
            private bool Validate(out string message)
            {
                var valid = true;
                var sb = new StringBuilder();

                if (_pipelineEnabledControl.Checked)
                {
                    var billParserCode = _billParserControl.ComboBoxGetSelectedItemKey();
                    var listenWritePortName = _listenWriteControl.ComboBoxGetSelectedItemKey();
                    var listenReadPortName = _listenReadControl.ComboBoxGetSelectedItemKey();
                    var listenBaudRatePortName = _listenBaudRateControl.ComboBoxGetSelectedItemKey();
                    var printWritePortName = _printWriteControl.ComboBoxGetSelectedItemKey();
                    var printBaudRate = _printBaudRateControl.ComboBoxGetSelectedItemKey();

                    if (billParserCode == None)
                    {
                        sb.AppendLine("연동 대상을 지정해주세요.");
                        valid = false;
                    }

                    if (listenWritePortName == None)
                    {
                        sb.AppendLine("입력 포트를 지정해주세요.");
                        valid = false;
                    }

                    if (listenReadPortName == None)
                    {
                        sb.AppendLine("수신 포트를 지정해주세요.");
                        valid = false;
                    }

                    if (listenBaudRatePortName == None)
                    {
                        sb.AppendLine("연동 속도를 지정해주세요.");
                        valid = false;
                    }

                    // A print baud rate is required only when a print port is chosen.
                    if (printWritePortName != None && printBaudRate == None)
                    {
                        sb.AppendLine("출력 연동을 하시려면 연동 속도를 지정해주세요.");
                        valid = false;
                    }

                    // Catches one port used twice inside this group, across listen write, listen
                    // read and print. Listen write COM3 with print COM3 fails here even though the
                    // cross-group check in SaveConfiguration ignores print ports.
                    var usedPortNames = new List<string>();
                    if (listenWritePortName != None)
                        usedPortNames.Add(listenWritePortName);
                    if (listenReadPortName != None)
                        usedPortNames.Add(listenReadPortName);
                    if (printWritePortName != None)
                        usedPortNames.Add(printWritePortName);
                    if (usedPortNames.Distinct().Count() != usedPortNames.Count())
                    {
                        sb.AppendLine("중복된 포트가 있습니다.");
                        valid = false;
                    }

                }

                // Trim drops the line break that AppendLine leaves after the last message.
                message = sb.ToString().Trim();
                return valid;
            }

            /// <summary>
            /// Throws an ArgumentException carrying the Validate message when the group is enabled
            /// and invalid. A disabled group still yields a config, using whatever ports are
            /// selected (possibly None) and bill code 0.
            /// </summary>
            public SerialPipelineConfig ToConfig()
            {
                var bActive = _pipelineEnabledControl.Checked;

                if (bActive && !Validate(out var message))
                {
                    throw new ArgumentException(message);
                }
                var billParserCode = _billParserControl.ComboBoxGetSelectedItemKey();
                if (bActive && billParserCode == None)
                {
                    throw new ArgumentException("연동 대상을 지정해주세요.");
                }
                var billCode = 0;
                // When the group is disabled, the && short-circuits before TryParse, so billCode
                // stays 0.
                if (bActive && !int.TryParse(_billParserControl.ComboBoxGetSelectedItemKey(), out billCode))
                {
                    throw new ArgumentException("연동 대상을 지정해주세요.");
                }

                // Falls back to 9600 when no integer key can be read. The one listen rate is used
                // for both the write and the read side.
                var listenBaudRate = _listenBaudRateControl.ComboBoxGetSelectedItemKey<int>() ?? 9600;
                var listenWriteSerialConfig = new SerialConfig(_listenWriteControl.ComboBoxGetSelectedItemKey(), listenBaudRate, 4000, 4000);
                var listenReadSerialCofnig = new SerialConfig(_listenReadControl.ComboBoxGetSelectedItemKey(), listenBaudRate, 4000, 4000);

                // The print config stays null when the print port is None. LoadConfiguration's
                // InitializeControls handles that null by skipping the print combos.
                SerialConfig printWriteSerialConfig = null;
                var printWritePortName = _printWriteControl.ComboBoxGetSelectedItemKey();
                var printBaudRate = _printBaudRateControl.ComboBoxGetSelectedItemKey<int>() ?? 9600;
                if (printWritePortName != None)
                {
                    printWriteSerialConfig = new SerialConfig(printWritePortName, printBaudRate, 4000, 4000);
                }

                // The read config is passed before the write config, so any edit here must keep
                // that argument order.
                var config = new SerialPipelineConfig(billCode, listenReadSerialCofnig, listenWriteSerialConfig, printWriteSerialConfig);
                // Enabled is copied from the check box after construction. Only configs with it
                // set are registered with the manager, compared for duplicate ports, or used for
                // virtual port setup.
                config.Enabled = _pipelineEnabledControl.Checked;

                return config;
            }
        }
    }
}
