using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BelleNor.ShopUserPc
{
    public partial class FormMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void ctr_baritem_show_change_cash_notify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // An open notice is not reloaded, and with no messages nothing is shown.
            if (_formDlgMoveCashNotify.Visible) return;
            _formDlgMoveCashNotify.LoadCashMoveList();
            if (_formDlgMoveCashNotify.HasMessage)
            {
                _formDlgMoveCashNotify.Show();
            }
        }

        //다이렉트 매니지먼트 계약서류 버튼
        private void button_dm_contract_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new FormDialog.FormDlgShopDirectManagementAgreement(this, AppMain.AppCore.Instance.LoginUserLoginKey).ShowDialog();
        }
    
        //여러사용자용 시리얼 콜키드 USB 처리

        // USB HID 통신 체크
        private void checkConnectionUSB()
        {
            try
            {
                // Any existing controller is disconnected first, so calling this again never
                // leaves two controllers open.
                stopUsbPort();

                Model.ModelDevice ModelDevice = new Model.ModelDevice();
                if (ModelDevice == null)
                {
                    return;
                }

                String loginId = AppMain.AppCore.Instance.LoginUserObj.m_login_id;
                // Settings are read per login id and default to 0, so a user with no CID entries
                // gets no device.
                int zCall_Use = ModelDevice.readConfigInt("CID", loginId, "zcall_use", 0);
                int ad101_Use = ModelDevice.readConfigInt("CID", loginId, "ad101_use", 0);
                int port_Num = ModelDevice.readConfigInt("CID", loginId, "port_num", 0);

                int VID = 0;
                int PID = 0;

				// zcall wins over ad101 when both are set; any port_num other than 2, including
				// the default 0, picks the single-port device.
				if (zCall_Use == 1 && port_Num != 2)
				{
					///콜키드zcall USB 장치( 포트1개짜리 )는 D001 port를 사용하며 
					//PC에 등록된 Label은 STMicroelectronics Virtual COM Port 입니다.
					//위의 Label은 PID VID를 조회할 수 있는 유틸리티에서
					//Produ명에 나오는 내용입니다.
					VID = Int32.Parse("D001", System.Globalization.NumberStyles.HexNumber);
					PID = Int32.Parse("D001", System.Globalization.NumberStyles.HexNumber);
				}
				else if (zCall_Use == 1 && port_Num == 2)
				{
					///'콜키드zcall USB 장치( 포트2개짜리 )는 D002 port를 사용하며 
					//PC에 등록된 Label은 Silicon Labs CP210x UART Bridge를 
					//사용하며 데이터 수신하기 위해서는D001을 사용하여 체크를 해야 하며 
					//D001 PID, VID LIST를 이용하여 체크하면 된다.
					VID = Int32.Parse("D002", System.Globalization.NumberStyles.HexNumber);
					PID = Int32.Parse("D001", System.Globalization.NumberStyles.HexNumber);
				}
				else if (ad101_Use == 1)
				{ 
					//S1 모델 Product 고유번호? : PID_6012&VID_04E8
					VID = Int32.Parse("04E8", System.Globalization.NumberStyles.HexNumber);
					PID = Int32.Parse("6012", System.Globalization.NumberStyles.HexNumber);
				}

                // Both ids stay 0 when no device is enabled, so no controller is created.
                if (VID != 0 && PID != 0)
                {
                    m_controller_usb_hid = new Controller.ControllerUsbHid(this.components, Handle, this.onUsbPortCidRecieved);
                    m_controller_usb_hid.tryConnectToDevice(VID, PID);
                }
                else
                {
                    stopUsbPort();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Rethrown after the message, so the caller still sees the failure.
                throw;
            }
        }

        private void onKtOpenApiEventCID(object sender, AxZalnoRio._IKTPCBizXEvents_EventCIDEvent e)
        {
            if (!_ktOpenApiController.IsActivated)
                return;

            // Only events whose result is "201" open the call dialog; all others are dropped.
            if (e.sResult != "201")
                return;

            // The sound plays on a worker task so the dialog below is not held up by playback.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                playSound(PLAY_SOUND_TYPE.Message);
            });
            showDlgCallOrderCallback(e.sCaller);
        }

        public void onUsbPortCidRecieved(string cid)
        {
            // Data arriving after stopUsbPort has cleared the controller is ignored.
            if (m_controller_usb_hid == null) return;

            if (string.IsNullOrEmpty(cid)) return;

            // Any character other than a digit rejects the whole caller id.
            if (System.Text.RegularExpressions.Regex.IsMatch(cid, @"[^0-9]")) return;

            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                playSound(PLAY_SOUND_TYPE.Message);
            });

            showDlgCallOrderCallback(cid);
        }
        private void stopUsbPort()
        {
            if (m_controller_usb_hid == null)
                return;

            m_controller_usb_hid.Disconect();
            m_controller_usb_hid = null;
        }

        private void btn_clear_auto_login_ItemClick(object sender, ItemClickEventArgs e)
        {
            BelleNor.ShopUserPc.FormDialog.FormDlgLogin.clearAutoProgramStart();
            Lanlabex.Utility.KnDevexpressFunc.showMessage("자동 실행/로그인이 해제되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

    }
}
