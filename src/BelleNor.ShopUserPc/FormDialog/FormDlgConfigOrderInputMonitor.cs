/*
 * Lets the user edit a fixed set of order-input rows (use flag, input type and port), save them,
 * and run an automatic environment check. On load, the config pool is read and snapshotted, then
 * each pool index is tied to one row of designer controls and the combos are filled. Save copies
 * the control values back into the pool and writes all of it. The check stops the main form's
 * serial port parsing and hands a step controller to a timer, which advances it on each tick. On
 * success the timer saves the pool automatically.
 */
using System;
using System.Windows.Forms;

using System.Collections.Generic;

using System.Text;

using Newtonsoft.Json;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.Parser;

using BelleNor.ShopUserPc.FormDialog;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


namespace BelleNor.ShopUserPc.FormDialog
    {
    public partial class FormDlgConfigOrderInputMonitor : FormDlgBase
        {
        #region 변수
        /// <summary>
        /// When true, a check that ends in success closes the dialog with OK. A failed check clears
        /// it, so the dialog stays open.
        /// </summary>
        private Boolean m_is_next_close_windows = false;
        /// <summary>
        /// Snapshot of the pool taken right after loading and again after each successful check. It
        /// is filled by copyTo, not edited directly.
        /// </summary>
        private PoolConfigOrderInput m_prev_config_list = null;
        /// <summary>
        /// Working copy that the controls read from and write to. saveObjectAll persists this copy,
        /// never the snapshot.
        /// </summary>
        private PoolConfigOrderInput m_next_config_list = null;
        /// <summary>
        /// Parallel to the pool by index: entry ii holds the controls for
        /// m_next_config_list.getObject(ii).
        /// </summary>
        private Controls_ConfigUnit[] m_controls_config_unit_list = null;

        /// <summary>
        /// Non-null only while a check is running. startSetupProcTimer refuses to start when it is
        /// set, and the tick handler clears it when the run ends.
        /// </summary>
        private ControllerOrderInputParsingEnvCheckBase m_controller_order_input_parsing_enviroment_check = null;

        /// <summary>
        /// Groups the three editors of one configuration row so the row can be handled by index.
        /// </summary>
        public class Controls_ConfigUnit
            {
            public CheckEdit chk_monitor_is_use = null;
            public ComboBoxEdit cbx_input_type = null;
            public ComboBoxEdit cbx_monitor_port_num = null;
            /// <summary>
            /// Only the two combos follow the flag. The checkbox itself stays enabled so the row
            /// can be switched back on.
            /// </summary>
            public void setEnable( Boolean _enalbe )
                {
                cbx_input_type.Enabled = _enalbe;
                cbx_monitor_port_num.Enabled = _enalbe;
                }
            }

        #endregion

        #region 생성자/해제자

        /// <summary>
        /// Hidden so that callers use the constructor that sets the base form data.
        /// </summary>
        private FormDlgConfigOrderInputMonitor() {}

        public FormDlgConfigOrderInputMonitor( Form _parnet = null)
            {
            // Base form data is set before InitializeComponent, as a normal dialog with no extra
            // data.
            this.setBaseFormData( null, null, DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();
            }

        #endregion

        #region Dialog 이벤트

        /// <summary>
        /// Order matters: initDlgObjects builds the row array that every later step iterates over.
        /// </summary>
        private void FormDlg_Load( object sender, EventArgs e )
            {
            initDlgObjects();
            initDlgControls();
            setDlgObjectDataToControls();
            setDlgControlEnableState();
            }

        private void initDlgObjects()
            {
            // Loads only on the first call, so a later Load keeps the user's unsaved edits. The
            // snapshot is taken before initDlgControls fills in any defaults.
            if( null == m_next_config_list )
                {
                m_next_config_list = new PoolConfigOrderInput( 4 );
                m_next_config_list.loadObjectAll();
                m_next_config_list.copyTo( ref m_prev_config_list );
                }

            // Array length follows the pool's COUNT. Indices are then matched against the PORT_NUM
            // group values.
            m_controls_config_unit_list = new Controls_ConfigUnit[ m_next_config_list.COUNT ];

            for( int ii=0; ii<m_next_config_list.COUNT; ii++ )
                {
                m_controls_config_unit_list[ii] = new Controls_ConfigUnit();

                // Each matched index is wired to the designer controls of the same on-screen group
                // (설정 1 to 4).
                switch( ii )
                    {
                    case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_0:
                        m_controls_config_unit_list[ii].chk_monitor_is_use = ctr_chk_monitor_is_use_0;
                        m_controls_config_unit_list[ii].cbx_input_type = ctr_cbx_order_input_type_0;
                        m_controls_config_unit_list[ii].cbx_monitor_port_num = ctr_cbx_order_monitor_port_num_0;
                        break;

                    case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_1:
                        m_controls_config_unit_list[ii].chk_monitor_is_use = ctr_chk_monitor_is_use_1;
                        m_controls_config_unit_list[ii].cbx_input_type = ctr_cbx_order_input_type_1;
                        m_controls_config_unit_list[ii].cbx_monitor_port_num = ctr_cbx_order_monitor_port_num_1;
                        break;

                    case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_2:
                        m_controls_config_unit_list[ii].chk_monitor_is_use = ctr_chk_monitor_is_use_2;
                        m_controls_config_unit_list[ii].cbx_input_type = ctr_cbx_order_input_type_2;
                        m_controls_config_unit_list[ii].cbx_monitor_port_num = ctr_cbx_order_monitor_port_num_2;
                        break;

                    case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_3:
                        m_controls_config_unit_list[ii].chk_monitor_is_use = ctr_chk_monitor_is_use_3;
                        m_controls_config_unit_list[ii].cbx_input_type = ctr_cbx_order_input_type_3;
                        m_controls_config_unit_list[ii].cbx_monitor_port_num = ctr_cbx_order_monitor_port_num_3;
                        break;
                    }
                }
            }

        private void initDlgControls()
            {
            for( int ii=0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                Controls_ConfigUnit target_contoro = m_controls_config_unit_list[ii];
                if( target_contoro != null )
                    {
                    KnDevexpressFunc.setComboboxCommonStyle(target_contoro.cbx_input_type);
                    KnDevexpressFunc.setComboboxCommonStyle(target_contoro.cbx_monitor_port_num);

                    ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                    if( target_object != null )
                        {
                        // An empty port means the row was never configured, so a fixed input-type
                        // key and port are filled in per group. These defaults live only in
                        // m_next_config_list until a save.
                        if( 0 == target_object.monitor_port_num.Length )
                            {
                            switch( ii )
                                {
                                case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_0:
                                    target_object.input_type = "11";
                                    target_object.monitor_port_num = "COM1";
                                    break;

                                case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_1:
                                    target_object.input_type = "31";
                                    target_object.monitor_port_num = "COM2";
                                    break;

                                case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_2:
                                    target_object.input_type = "21";
                                    target_object.monitor_port_num = "COM3";
                                    break;

                                case (int)PoolConfigOrderInput.PORT_NUM.eGROUP_3:
                                    target_object.input_type = "22";
                                    target_object.monitor_port_num = "COM4";
                                    break;
                                }
                            }

                        // Any non-zero monitor_is_use counts as checked.
                        // setDlgControlDataToObjects writes it back as 1 or 0.
                        target_contoro.chk_monitor_is_use.Checked = ( target_object.monitor_is_use != 0 ? true : false );
                        setSerialPortComboboxBrandItems( target_contoro.cbx_input_type, target_object.input_type );
                        setSerialPortComboboxPortItems( target_contoro.cbx_monitor_port_num, target_object.monitor_port_num );
                        }
                    }
                }
            }

        // 시리얼포트 통신방식
        private void setSerialPortComboboxBrandItems( DevExpress.XtraEditors.ComboBoxEdit _control, string _default_key = null )
            {
            // Adds one item per parser type: the key is the enum's integer as text and the display
            // is its name. The stored input_type is compared against that key text.
            foreach( ParserOrderInputBase.PARSER_TYPE ee in ParserOrderInputBase.ParserTypeAsList )
                {
                int key_input_type = (int)ee;
                string value_name = ParserOrderInputBase.GetParserTypeName( ee );

                KnDevexpressFunc.ComboBoxAddItem( _control, string.Format( "{0}", key_input_type ), value_name );
                }

            // With no default key, the combo is filled but nothing is selected.
            if( null != _default_key )
                {
                KnDevexpressFunc.ComboBoxSetSelectByKey( _control, _default_key, true );
                }
            }

        private void setSerialPortComboboxPortItems( DevExpress.XtraEditors.ComboBoxEdit _control, string _default_key = null )
            {
            // Keys are "COM1" to "COM29", and the display adds a space. For example, ii = 5 gives
            // key "COM5" shown as "COM 5", which matches the stored monitor_port_num form.
            for( int ii=1; ii<=29; ii++ )
                {
                string key_input_type = string.Format( "COM{0}", ii );
                string value_name = string.Format( "COM {0}", ii );

                KnDevexpressFunc.ComboBoxAddItem( _control, key_input_type, value_name );
                }

            // The last item has an empty key, so choosing "출력안함" stores an empty port string. On
            // the next load, initDlgControls treats that empty string as unconfigured and fills in
            // the group default.
            KnDevexpressFunc.ComboBoxAddItem( _control, "", "출력안함" ); //출력안함

            if( null != _default_key )
                {
                KnDevexpressFunc.ComboBoxSetSelectByKey( _control, _default_key, true );
                }
            }

        private void setSerialPortComboboxBaudItems( DevExpress.XtraEditors.ComboBoxEdit _control, string _default_key = null )
            {
            // Keys are the raw baud digits and the displays add thousands separators. A default
            // key must use the digit form, for example "19200".
            KnDevexpressFunc.ComboBoxAddItem( _control, "9600",   "9,600" );
            KnDevexpressFunc.ComboBoxAddItem( _control, "19200",  "19,200" );
            KnDevexpressFunc.ComboBoxAddItem( _control, "38400",  "38,400" );
            KnDevexpressFunc.ComboBoxAddItem( _control, "57600",  "57,600" );
            KnDevexpressFunc.ComboBoxAddItem( _control, "115200", "115,200" );
            KnDevexpressFunc.ComboBoxAddItem( _control, "128000", "128,000" );

            if( null != _default_key )
                {
                KnDevexpressFunc.ComboBoxSetSelectByKey( _control, _default_key, true );
                }
            }

        private void setDlgObjectDataToControls()
            {
            }

        /// <summary>
        /// Copies each row back into the pool: the check becomes 1 or 0, and both combos store
        /// their selected item key rather than the displayed text.
        /// </summary>
        private void setDlgControlDataToObjects()
            {
            for( int ii=0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                Controls_ConfigUnit target_contoro = m_controls_config_unit_list[ii];
                if( target_contoro != null )
                    {
                    ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                    
                    if( target_contoro != null )
                        {
                        target_object.monitor_is_use = ( target_contoro.chk_monitor_is_use.Checked ? 1 : 0 );
                        target_object.input_type = KnDevexpressFunc.ComboBoxGetSelectedItemKey( target_contoro.cbx_input_type );
                        target_object.monitor_port_num = KnDevexpressFunc.ComboBoxGetSelectedItemKey( target_contoro.cbx_monitor_port_num );
                        }
                    else
                        {
                        target_object.monitor_is_use = 0;
                        }
                    }
                }
            }

        /// <summary>
        /// Rebuilds the enabled state of every row, not just the one that changed, so any checkbox
        /// event can call it.
        /// </summary>
        private void setDlgControlEnableState()
            {
            Controls_ConfigUnit target_contoro = null;

            for( int ii=0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                target_contoro = m_controls_config_unit_list[ii];
                if( target_contoro != null )
                    {
                    if( target_contoro.chk_monitor_is_use.Checked )
                        {
                        target_contoro.setEnable( true );
                        }
                    else
                        {
                        target_contoro.setEnable( false );
                        }
                    }
                }
            }

        /// <summary>
        /// Controls are copied into the pool before saving, so the file gets what is on screen. As
        /// written it always returns true.
        /// </summary>
        public Boolean saveDlgObjectData()
            {
            setDlgControlDataToObjects();

            m_next_config_list.saveObjectAll();
            return true;
            }

        #endregion

        #region Dialog Control 이벤트

        /// <summary>
        /// Row 0 is hooked to CheckStateChanged and rows 1 to 3 to CheckedChanged. All four
        /// handlers recompute every row.
        /// </summary>
        private void ctr_chk_use_order_input_0_CheckStateChanged( object sender, EventArgs e )
            {
            setDlgControlEnableState();
            }

        private void ctr_chk_use_order_input_1_CheckedChanged( object sender, EventArgs e )
            {
            setDlgControlEnableState();
            }

        private void ctr_chk_use_order_input_2_CheckedChanged( object sender, EventArgs e )
            {
            setDlgControlEnableState();
            }

        private void ctr_chk_use_order_input_3_CheckedChanged( object sender, EventArgs e )
            {
            setDlgControlEnableState();
            }

        private void Button_save_Click( object sender, EventArgs e )
            {
            // The save handler closes with OK. Cancel closes without saving, but a successful
            // automatic check has already saved the pool by then.
            if( saveDlgObjectData())
                {
                this.DialogResult = DialogResult.OK;
                this.Close();
                }
            }

        private void Button_cancel_Click( object sender, EventArgs e )
            {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            }

        #endregion

        #region 프로시져

        /// <summary>
        /// Stops any running timer and shows a prompt that the order-input setup needs checking.
        /// </summary>
        private void setNeedSetupProc()
            {
            stopSetupProcTimer();
            ctr_lbl_proc_message.Text = "주문연동 설정확인 필요";
            }

        // 프로시져 시작
        private void ctr_btn_is_check_order_input_parsing_Click( object sender, EventArgs e )
            {
            // Persists the current rows first so the check works from the saved settings.
            saveDlgObjectData();
            startCheckOrderInputParsingEnviroment();
            }

        private void startCheckOrderInputParsingEnviroment()
            {
            // A second click while a run is active is ignored.
            if( timerSetupProc.Enabled )
                {
                return;
                }

            setDlgControlDataToObjects();
            // The check starts with a 2000 ms tick interval.
            startSetupProcTimer( 2000 );
            }

        private void startSetupProcTimer(int _interval_ms)
            {
            // Guards against replacing a controller whose run has not finished. The tick handler
            // nulls it at the end of each run.
            if (null != m_controller_order_input_parsing_enviroment_check)
                {
                return;
                }

            // stop serial monitor
            FormMain main_form = AppCore.Instance.Mainform;
            if (null != main_form)
                {
                // Serial parsing in the main form is stopped before the check begins. If there is
                // no main form, this step is skipped.
                main_form.stopOrderInputParsingSerialPort();
                }

            ctr_lbl_proc_message.Text = "주문연동 환경 설정중...";

            // Seven steps fill the bar. Each step value is clamped to this maximum when shown.
            progressBarTotal.Maximum = 7;

            // 컨트롤러: process Step 시작
            m_controller_order_input_parsing_enviroment_check = new ControllerOrderInputParsingMonitoringEnvCheck(
                                                                        this, ctr_chk_with_dll_unregister.Checked, ctr_chk_do_dll_register.Checked );
            // The controller is reset to STEP_NONE, so the first tick begins from the start. The
            // two hidden DLL checkboxes pass their flags to it.
            m_controller_order_input_parsing_enviroment_check.setNextStep( ControllerOrderInputParsingEnvCheckBase.PROC_STEP.STEP_NONE );

            // Keeps the interval at least 1 ms: for example, 0 becomes 1, and 2000 stays 2000.
            _interval_ms = ( _interval_ms < 1 ? 1 : _interval_ms );

            timerSetupProc.Enabled = true;
            timerSetupProc.Interval = _interval_ms;

            timerSetupProc.Start();

            // Shows the starting step before the first tick arrives.
            progressBarTotal.Value = Math.Min( progressBarTotal.Maximum, (int)m_controller_order_input_parsing_enviroment_check.getCurrStep() );
            }

        private void stopSetupProcTimer()
            {
            timerSetupProc.Stop();
            timerSetupProc.Enabled = false;
            }

        // 프로시져 타이머
        private void timerSetupProc_Tick( object sender, EventArgs e )
            {
            if( null != m_controller_order_input_parsing_enviroment_check )
                {
                // Progress and message are refreshed from the controller before advancing it, so
                // each tick shows the state from the previous step.
                progressBarTotal.Value = Math.Min( progressBarTotal.Maximum, (int)m_controller_order_input_parsing_enviroment_check.getCurrStep() );
                ctr_lbl_proc_message.Text = m_controller_order_input_parsing_enviroment_check.getProcResultMessage();

                // procController returning false means the run has ended, whether it succeeded or
                // failed.
                if( !m_controller_order_input_parsing_enviroment_check.procController() )
                    {
                    // 타이머 중단
                    stopSetupProcTimer();
                        
                    // The prefix reads 실패 (failure) only for result code 0; any other code reads
                    // 성공 (success).
                    ctr_lbl_proc_message.Text = string.Format("{0}: {1}",
                                                              ( 0 == m_controller_order_input_parsing_enviroment_check.getProcResultCode() ? "실패" : "성공" ),
                                                              m_controller_order_input_parsing_enviroment_check.getProcResultMessage()
                                                              );

                    // Only result code 1 saves the pool automatically and retakes the snapshot.
                    if( 1 == m_controller_order_input_parsing_enviroment_check.getProcResultCode() )
                        {
                        // 성공인 경우: 설정을 자동저장 한다.
                        m_next_config_list.saveObjectAll();
                        m_next_config_list.copyTo( ref m_prev_config_list );
                        Button_save.Visible = true;
                        }
                    else
                        {
                        m_is_next_close_windows = false;
                        }

                    // The bar is forced to full whatever step the run ended on. Clearing the
                    // controller lets a new run start.
                    progressBarTotal.Value = progressBarTotal.Maximum;
                    m_controller_order_input_parsing_enviroment_check = null;

                    if( this.m_is_next_close_windows )
                        {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                        }
                    }
                }
            }

        private void ctr_btn_show_port_info_Click( object sender, EventArgs e )
            {
            // check 모니터링 환경
            ControllerOrderInputParsingEnvCheckBase controller_check_env = m_controller_order_input_parsing_enviroment_check;
            // Uses the controller of a running check if there is one. Otherwise it builds a
            // temporary one with both DLL flags off, just to read port data.
            if( null == controller_check_env )
                {
                controller_check_env = new ControllerOrderInputParsingMonitoringEnvCheck( this, false, false );
                }

            // The exact-type comparison excludes subclasses, so only this concrete controller type
            // has its port info shown.
            if( controller_check_env.GetType() == typeof( ControllerOrderInputParsingMonitoringEnvCheck ))
                {
                List<KeyValuePair<string, string>> port_info = ( (ControllerOrderInputParsingMonitoringEnvCheck)controller_check_env ).getPortInfo();

                if( null != port_info && 0 < port_info.Count )
                    {
                    StringBuilder info_builder = new StringBuilder();

                    foreach( KeyValuePair<string, string> ee in port_info )
                        {
                        // An entry with a key prints as "key = value", and one with an empty key
                        // prints the value alone. For example, ("COM3", "X") gives "COM3 = X".
                        if( 0 < ee.Key.Length )
                            {
                            info_builder.Append( string.Format( "{0} = {1}\r\n", ee.Key, ee.Value ));
                            }
                        else
                            {
                            info_builder.Append( string.Format( "{0}\r\n", ee.Value ));
                            }
                        }

                    MessageBox.Show( this, info_builder.ToString(),
                                           "포트정보",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Information );
                    }
                else
                    {
                    // An empty or null port list shows a failure message instead of an empty box.
                    MessageBox.Show( this, "포트 정보를 읽을 수 없습니다.",
                                           "실패",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Information );
                    }
                }
            }

        #endregion
        }
    }
