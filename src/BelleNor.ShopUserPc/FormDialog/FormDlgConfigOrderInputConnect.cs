/*
 * Edits up to four order-input connection groups and saves them. Each group has a receipt (parser)
 * type, an input port and a paired listen port. On Load the config pool is read, the designer
 * controls are bundled per group, the combos are filled, the values are copied into the controls
 * and the enable state is set, in that order. Saving copies the controls back into the same pool
 * objects, validates them, saves the whole pool and copies it into the previous-config pool. The
 * check button saves first, stops the main form's live port reading, and then drives a step
 * controller from a timer until the controller reports it is finished.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.Parser;

using DevExpress.XtraEditors;


namespace BelleNor.ShopUserPc.FormDialog
    {
    /// <summary>
    /// 주문연동 V1 (가상포트 연결) 설정 : 그룹(최대 4)마다 영수증 종류, 입력포트(POS 가 출력하는 가상포트), 수신포트(그 짝, 프로그램이 읽음)
    /// </summary>
    public partial class FormDlgConfigOrderInputConnect : FormDlgBase
        {
        #region 변수
        /// <summary>
        /// Upper bound of the fixed COM list in every port combo. COM1 through COM29 are always
        /// offered, whether or not they exist on this PC.
        /// </summary>
        private const int MAX_PORT_NUM = 29;

        /// <summary>
        /// Receives a copy of the working pool after the first load and after each successful save.
        /// </summary>
        private PoolConfigOrderInput m_prev_config_list = null;
        /// <summary>
        /// Working pool that the dialog edits. Row index ii in the controls matches getObject(ii)
        /// here.
        /// </summary>
        private PoolConfigOrderInput m_next_config_list = null;
        /// <summary>
        /// One entry per group row, sized in initDlgObjects to whichever is smaller: the pool or
        /// the four designer rows.
        /// </summary>
        private Controls_ConfigUnit[] m_controls_config_unit_list = null;

        /// <summary>
        /// Non-null only while an environment check is running. startSetupProcTimer refuses to
        /// start a second check while it is set, and the tick clears it when the controller
        /// finishes.
        /// </summary>
        private ControllerOrderInputParsingEnvCheckBase m_controller_order_input_parsing_enviroment_check = null;

        /// <summary>
        /// Bundles one group row's four editors so the load, save and enable loops can index rows
        /// uniformly.
        /// </summary>
        public class Controls_ConfigUnit
            {
            public CheckEdit chk_connect_is_use = null;
            public ComboBoxEdit cbx_input_type = null;
            public ComboBoxEdit cbx_input_port_num = null;
            public ComboBoxEdit cbx_listen_port_num = null;
            /// <summary>
            /// Toggles only the three combos, so the use checkbox stays clickable and can enable
            /// the row again.
            /// </summary>
            public void setEnable( Boolean _enable )
                {
                cbx_input_type.Enabled = _enable;
                cbx_input_port_num.Enabled = _enable;
                cbx_listen_port_num.Enabled = _enable;
                }
            }
        #endregion

        #region 생성자/해제자

        private FormDlgConfigOrderInputConnect() {}

        public FormDlgConfigOrderInputConnect( Form _parent = null )
            {
            this.setBaseFormData( _parent, null, DLG_TYPE.TYPE_NORMAL );
            InitializeComponent();
            }

        #endregion

        #region Dialog 이벤트

        private void FormDlg_Load( object sender, EventArgs e )
            {
            initDlgObjects();
            initDlgControls();
            setDlgObjectDataToControls();
            setDlgControlEnableState();
            }

        private void initDlgObjects()
            {
            // Reads from storage only the first time. If the form is loaded again, the edited pool
            // already in memory is reused rather than re-read.
            if( null == m_next_config_list )
                {
                m_next_config_list = new PoolConfigOrderInput( 4 );
                m_next_config_list.loadObjectAll();
                m_next_config_list.copyTo( ref m_prev_config_list );
                }

            // Designer controls listed in group order, so array index ii is group ii in every
            // array.
            CheckEdit[] chk_use = { ctr_chk_connect_is_use_0, ctr_chk_connect_is_use_1, ctr_chk_connect_is_use_2, ctr_chk_connect_is_use_3 };
            ComboBoxEdit[] cbx_type = { ctr_cbx_order_input_type_0, ctr_cbx_order_input_type_1, ctr_cbx_order_input_type_2, ctr_cbx_order_input_type_3 };
            ComboBoxEdit[] cbx_input = { ctr_cbx_order_input_port_num_0, ctr_cbx_order_input_port_num_1, ctr_cbx_order_input_port_num_2, ctr_cbx_order_input_port_num_3 };
            ComboBoxEdit[] cbx_listen = { ctr_cbx_order_listen_port_num_0, ctr_cbx_order_listen_port_num_1, ctr_cbx_order_listen_port_num_2, ctr_cbx_order_listen_port_num_3 };

            // Capping by both lengths keeps either array from being indexed past its end, for
            // example if the pool held more than four groups.
            m_controls_config_unit_list = new Controls_ConfigUnit[ Math.Min( m_next_config_list.COUNT, chk_use.Length ) ];
            for( int ii = 0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                m_controls_config_unit_list[ii] = new Controls_ConfigUnit
                    {
                    chk_connect_is_use = chk_use[ii],
                    cbx_input_type = cbx_type[ii],
                    cbx_input_port_num = cbx_input[ii],
                    cbx_listen_port_num = cbx_listen[ii],
                    };
                }
            }

        private void initDlgControls()
            {
            for( int ii = 0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                Controls_ConfigUnit target_control = m_controls_config_unit_list[ii];
                ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                if( null == target_control || null == target_object )
                    continue;

                KnDevexpressFunc.setComboboxCommonStyle( target_control.cbx_input_type );
                KnDevexpressFunc.setComboboxCommonStyle( target_control.cbx_input_port_num );
                KnDevexpressFunc.setComboboxCommonStyle( target_control.cbx_listen_port_num );

                setParserTypeComboboxItems( target_control.cbx_input_type );
                // Each port combo is built with its own group's saved port, so that port can be
                // selected even when it is not among COM1..COM29 or this PC's ports.
                setPortComboboxItems( target_control.cbx_input_port_num, target_object.input_port_num );
                setPortComboboxItems( target_control.cbx_listen_port_num, target_object.listen_port_num );
                }
            }

        // 영수증 종류 (파서)
        private void setParserTypeComboboxItems( ComboBoxEdit _control )
            {
            _control.Properties.Items.Clear();
            foreach( ParserOrderInputBase.PARSER_TYPE ee in ParserOrderInputBase.ParserTypeAsList )
                {
                // The key is the enum's numeric value as text. input_type stores this same key,
                // and setDlgObjectDataToControls selects by it.
                KnDevexpressFunc.ComboBoxAddItem( _control, string.Format( "{0}", (int)ee ), ParserOrderInputBase.GetParserTypeName( ee ) );
                }
            }

        // 포트 목록 : COM1 ~ COM29 + 이 PC 의 포트 + 저장된 포트
        private void setPortComboboxItems( ComboBoxEdit _control, string _saved_port )
            {
            // Merges three sources in order: the fixed COM list, the ports reported by this PC,
            // and the saved port. Duplicates are then removed, keeping first occurrences.
            _control.Properties.Items.Clear();
            System.Collections.Generic.List<string> ports = new System.Collections.Generic.List<string>();
            for( int ii = 1; ii <= MAX_PORT_NUM; ii++ )
                {
                ports.Add( string.Format( "COM{0}", ii ));
                }

            // A failure to enumerate ports is swallowed so the combo still gets the fixed list and
            // the saved port.
            try
                {
                ports.AddRange( SerialPort.GetPortNames());
                }
            catch( Exception )
                {
                }
            ports.Add( _saved_port );

            System.Collections.Generic.HashSet<string> added = new System.Collections.Generic.HashSet<string>();
            foreach( string port in ports )
                {
                // Skips blank entries, such as an empty saved port, and any name already added.
                // HashSet.Add returns false for a duplicate, so a system-reported COM3 after the
                // fixed COM3 is dropped.
                if( string.IsNullOrWhiteSpace( port ) || !added.Add( port ))
                    continue;
                // The caption puts a space after the COM prefix, so "COM12" is shown as "COM 12"
                // while the key stays "COM12". Other names are shown unchanged.
                string caption = port.StartsWith( "COM" ) ? "COM " + port.Substring( 3 ) : port;
                KnDevexpressFunc.ComboBoxAddItem( _control, port, caption );
                }

            // Always the last item. Its empty key means no port, and a group in use with this
            // selected fails validation.
            KnDevexpressFunc.ComboBoxAddItem( _control, "", "사용안함" );
            }

        private void setDlgObjectDataToControls()
            {
            for( int ii = 0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                Controls_ConfigUnit target_control = m_controls_config_unit_list[ii];
                ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                if( null == target_control || null == target_object )
                    continue;

                target_control.chk_connect_is_use.Checked = target_object.IS_USE_CONNECT;
                KnDevexpressFunc.ComboBoxSetSelectByKey( target_control.cbx_input_type, target_object.input_type, true );
                KnDevexpressFunc.ComboBoxSetSelectByKey( target_control.cbx_input_port_num, target_object.input_port_num, false );
                KnDevexpressFunc.ComboBoxSetSelectByKey( target_control.cbx_listen_port_num, target_object.listen_port_num, false );
                }
            }

        private void setDlgControlDataToObjects()
            {
            for( int ii = 0; ii < m_controls_config_unit_list.Length; ii++ )
                {
                Controls_ConfigUnit target_control = m_controls_config_unit_list[ii];
                ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                if( null == target_control || null == target_object )
                    continue;

                target_object.connect_is_use = target_control.chk_connect_is_use.Checked ? 1 : 0;
                // Mapping no selection to an empty string lets isValidDlgObjectData's
                // IsNullOrEmpty checks catch an unselected combo.
                target_object.input_type = KnDevexpressFunc.ComboBoxGetSelectedItemKey( target_control.cbx_input_type ) ?? "";
                target_object.input_port_num = KnDevexpressFunc.ComboBoxGetSelectedItemKey( target_control.cbx_input_port_num ) ?? "";
                target_object.listen_port_num = KnDevexpressFunc.ComboBoxGetSelectedItemKey( target_control.cbx_listen_port_num ) ?? "";
                }
            }

        private void setDlgControlEnableState()
            {
            // Called on Load and on every use-checkbox change, so a row's combos always follow its
            // checkbox.
            foreach( Controls_ConfigUnit target_control in m_controls_config_unit_list )
                {
                if( null != target_control )
                    target_control.setEnable( target_control.chk_connect_is_use.Checked );
                }
            }

        /// <summary>
        /// 입력값 확인 : 사용하는 그룹은 영수증 종류와 서로 다른 두 포트가 있어야 하고, 그룹끼리 포트가 겹치면 안된다
        /// </summary>
        private bool isValidDlgObjectData( out string _message )
            {
            _message = "";
            // Only groups with connection enabled are checked. The first failure stops the check
            // and reports that group's 1-based number, so index 0 is reported as 연동 1.
            for( int ii = 0; ii < m_next_config_list.COUNT; ii++ )
                {
                ObjConfigOrderInput target_object = m_next_config_list.getObject( ii );
                if( null == target_object || !target_object.IS_USE_CONNECT )
                    continue;

                if( string.IsNullOrEmpty( target_object.input_type ))
                    {
                    _message = string.Format( "연동 {0} 의 영수증 종류를 선택해 주십시오.", ii + 1 );
                    return false;
                    }
                if( string.IsNullOrEmpty( target_object.input_port_num ) || string.IsNullOrEmpty( target_object.listen_port_num ))
                    {
                    _message = string.Format( "연동 {0} 의 입력포트와 수신포트를 선택해 주십시오.", ii + 1 );
                    return false;
                    }
                if( target_object.input_port_num == target_object.listen_port_num )
                    {
                    _message = string.Format( "연동 {0} 의 입력포트와 수신포트가 같습니다.", ii + 1 );
                    return false;
                    }
                }

            // Duplicate ports across groups are checked by the pool, and only after every
            // per-group rule has passed.
            if( !m_next_config_list.isNoRepeatConnectPortNum())
                {
                _message = "같은 포트를 두 번 이상 사용할 수 없습니다.";
                return false;
                }
            return true;
            }

        public Boolean saveDlgObjectData()
            {
            // The controls are copied in first so validation sees what is on screen. On failure
            // the edited objects stay in m_next_config_list but nothing is written.
            setDlgControlDataToObjects();

            string message;
            if( !isValidDlgObjectData( out message ))
                {
                KnDevexpressFunc.showMessage( message, MessageBoxIcon.Warning );
                return false;
                }

            m_next_config_list.saveObjectAll();
            // Runs only after a successful save, so the previous-config pool always mirrors what
            // was last stored.
            m_next_config_list.copyTo( ref m_prev_config_list );
            return true;
            }

        #endregion

        #region Dialog Control 이벤트

        private void ctr_chk_connect_is_use_CheckedChanged( object sender, EventArgs e )
            {
            setDlgControlEnableState();
            }

        private void Button_save_Click( object sender, EventArgs e )
            {
            // The dialog closes with OK only when saving succeeds. A validation failure keeps it
            // open after the warning.
            if( saveDlgObjectData())
                {
                this.DialogResult = DialogResult.OK;
                this.Close();
                }
            }

        private void Button_cancel_Click( object sender, EventArgs e )
            {
            // Stops the timer so no tick runs against a closing form.
            stopSetupProcTimer();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            }

        #endregion

        #region 프로시져 (가상포트 프로그램 설치 확인)

        private void ctr_btn_is_check_order_input_parsing_Click( object sender, EventArgs e )
            {
            // The check runs against the stored settings, so it starts only when saving succeeds.
            if( !saveDlgObjectData())
                return;

            startSetupProcTimer( 2000 );
            }

        private void startSetupProcTimer( int _interval_ms )
            {
            // Prevents overlapping checks while a controller exists or the timer is still running.
            if( null != m_controller_order_input_parsing_enviroment_check || timerSetupProc.Enabled )
                return;

            // 수신중인 주문연동 중지 (포트를 놓아 준다)
            FormMain main_form = AppCore.Instance.Mainform;
            // Makes the main form stop its live serial reading so the check can use the ports.
            if( null != main_form )
                main_form.stopOrderInputParsingSerialPort();

            ctr_lbl_proc_message.Text = "주문연동 환경 설정중...";
            // Step values are used directly as progress values, so the bar's maximum is STEP_END's
            // numeric value.
            progressBarTotal.Maximum = (int)ControllerOrderInputParsingEnvCheckBase.PROC_STEP.STEP_END;

            m_controller_order_input_parsing_enviroment_check = new ControllerOrderInputParsingVirtualComEnvCheck( this, m_next_config_list );
            // The controller starts at STEP_NONE, and the first tick advances it from there.
            m_controller_order_input_parsing_enviroment_check.setNextStep( ControllerOrderInputParsingEnvCheckBase.PROC_STEP.STEP_NONE );

            // A Windows Forms Timer rejects an interval below 1, so zero or negative input is
            // raised to 1 ms.
            timerSetupProc.Interval = Math.Max( 1, _interval_ms );
            timerSetupProc.Enabled = true;
            timerSetupProc.Start();

            // Clamped because ProgressBar.Value throws when it is set above Maximum.
            progressBarTotal.Value = Math.Min( progressBarTotal.Maximum, (int)m_controller_order_input_parsing_enviroment_check.getCurrStep() );
            }

        private void stopSetupProcTimer()
            {
            timerSetupProc.Stop();
            timerSetupProc.Enabled = false;
            }

        private void timerSetupProc_Tick( object sender, EventArgs e )
            {
            ControllerOrderInputParsingEnvCheckBase controller = m_controller_order_input_parsing_enviroment_check;
            // A tick that arrives after the controller has been cleared only stops the timer.
            if( null == controller )
                {
                stopSetupProcTimer();
                return;
                }

            progressBarTotal.Value = Math.Min( progressBarTotal.Maximum, (int)controller.getCurrStep() );
            ctr_lbl_proc_message.Text = controller.getProcResultMessage();

            // True means more steps remain. Each tick shows the current step and message, then
            // advances one step.
            if( controller.procController())
                return;

            stopSetupProcTimer();
            // A result code of 0 is shown as 실패 and any other code as 성공, followed by the
            // controller's last message.
            ctr_lbl_proc_message.Text = string.Format( "{0}: {1}",
                                                      ( 0 == controller.getProcResultCode() ? "실패" : "성공" ),
                                                      controller.getProcResultMessage());
            progressBarTotal.Value = progressBarTotal.Maximum;
            // Clearing the controller lets the check button start a new check.
            m_controller_order_input_parsing_enviroment_check = null;
            }

        #endregion
        }
    }
