/*
 * Sends a sample or hand-typed receipt to whichever order-input mode is currently running, for
 * testing it. On load, the sample list is filled and loadTargets builds the target list from the
 * saved parsing version: version 3 pipelines or enabled version 1 connections. Each target key
 * carries a prefix that ctr_btn_send_Click later uses to choose between the parser manager and a
 * direct serial port write. makeSendData turns the memo text into bytes, optionally framed with
 * printer commands. The refresh button reruns loadTargets so targets can be reread without
 * reopening the dialog.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Parser;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;

namespace BelleNor.ShopUserPc.FormDialog
{
    /// <summary>
    /// 주문연동 기능 테스트 (관리자 계정) : 샘플 영수증을 실행중인 주문연동으로 보낸다
    /// - 버전 3 : 파이프라인의 POS 출력포트(ListenWrite)로 IReceiptOrderParserManager.WriteTestData
    /// - 버전 1 : 그룹의 입력포트(POS 가 출력하는 가상포트)로 직접 출력
    /// - 버전 2 (포트 모니터링) 는 POS 가 직접 출력한 데이터만 보이므로 보낼 수 없다
    /// </summary>
    public partial class FormDlgTestOrderInput : FormDlgBase
    {
        /// <summary>
        /// Both prefixes are three characters long, and the send handler strips TARGET_V1.Length
        /// from any key that does not start with TARGET_V3.
        /// </summary>
        private const string TARGET_V1 = "V1|";
        private const string TARGET_V3 = "V3|";
        /// <summary>
        /// Used only for the version 1 direct write, opened as 8 data bits, no parity and one stop
        /// bit.
        /// </summary>
        private const int TEST_BAUD_RATE = 9600;
        private static readonly byte[] ESC_INIT = { 0x1B, 0x40 };      // ESC @
        private static readonly byte[] ESC_CUT = { 0x1B, 0x69 };       // ESC i

        /// <summary>
        /// Each array index becomes the combo key, so key "0" is the generated slip and key "1"
        /// leaves the memo for typing.
        /// </summary>
        private readonly string[] m_sample_names = { "배달전표 (기본 POS)", "직접 입력" };

        public FormDlgTestOrderInput(Form _parent)
        {
            setBaseFormData(_parent, null, DLG_TYPE.TYPE_NORMAL);
            InitializeComponent();
            // StartPosition is Manual in the designer, so this call alone sets where the dialog
            // appears.
            KnUtil.setDlgLocationParentCenter(_parent, this);
        }

        private void FormDlgTestOrderInput_Load(object sender, EventArgs e)
        {
            KnDevexpressFunc.setComboboxCommonStyle(ctr_cbx_target);
            KnDevexpressFunc.setComboboxCommonStyle(ctr_cbx_sample);

            for (int ii = 0; ii < m_sample_names.Length; ii++)
                KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_sample, ii.ToString(), m_sample_names[ii]);
            KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_sample, "0", true);

            loadTargets();
        }

        /// <summary>
        /// 보낼 곳 : 실행중인 주문연동 방식의 포트
        /// </summary>
        private void loadTargets()
        {
            // Cleared first so that a refresh replaces the entries instead of appending
            // duplicates.
            ctr_cbx_target.Properties.Items.Clear();

            int version = ObjConfigOrderInput.loadOrderInputParsingVersion();
            bool is_use = ObjConfigOrderInput.loadIsUseOrderInputParsing();

            // Only versions 3 and 1 add targets; any other version leaves the list empty and falls
            // into the message branch below.
            if ((int)ObjConfigOrderInput.REG_TYPE.V_3_NEW_PARSING_LOGIC == version)
            {
                IReceiptOrderParserManager manager = AppCore.Instance.ReceiptOrderParserManager;
                foreach (ISerialPipeline pipeline in manager.SerialPipelines)
                {
                    string port = pipeline.ListenWriteSerialPortName;
                    // Shows bill code 0 when a pipeline has no parser composite.
                    int bill_code = null != pipeline.ParserComposite ? pipeline.ParserComposite.BillCode : 0;
                    KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_target, TARGET_V3 + port, string.Format("버전3 {0} (영수증 {1})", port, bill_code));
                }
            }
            else if ((int)ObjConfigOrderInput.REG_TYPE.V_1_RELEASE == version)
            {
                PoolConfigOrderInput pool = new PoolConfigOrderInput(4);
                pool.loadObjectAll();
                for (int ii = 0; ii < pool.COUNT; ii++)
                {
                    ObjConfigOrderInput config = pool.getObject(ii);
                    // Skips empty slots, slots whose connection is off and slots with no input
                    // port, since there is nothing to write to.
                    if (null == config || !config.IS_USE_CONNECT || string.IsNullOrEmpty(config.input_port_num))
                        continue;

                    ParserOrderInputBase.PARSER_TYPE parser_type;
                    // Falls back to the raw input_type text when it does not parse as a parser
                    // type.
                    string type_name = ParserOrderInputBase.TryParseParserType(config.input_type, out parser_type)
                        ? ParserOrderInputBase.GetParserTypeName(parser_type) : config.input_type;
                    // ii + 1 gives one-based numbering; for example, slot 0 with input COM3 and
                    // listen COM4 is labelled "버전1 연동1 COM3 → COM4 (type)".
                    KnDevexpressFunc.ComboBoxAddItem(ctr_cbx_target, TARGET_V1 + config.input_port_num,
                        string.Format("버전1 연동{0} {1} → {2} ({3})", ii + 1, config.input_port_num, config.listen_port_num, type_name));
                }
            }

            KnDevexpressFunc.ComboBoxSetSelectByKey(ctr_cbx_target, null, true);

            // With no targets, the message order is: order input not in use, then the version 2
            // explanation, then no running port; sending is disabled until a refresh finds one.
            if (0 == ctr_cbx_target.Properties.Items.Count)
            {
                ctr_lbl_result.Text = !is_use ? "주문연동을 사용하지 않습니다. [ 주문연동 설정 ] 을 확인 해 주십시오."
                    : (int)ObjConfigOrderInput.REG_TYPE.V_2_ANGEL_SOFT == version ? "버전2 (포트 모니터링) 는 POS 가 출력한 데이터만 받습니다."
                    : "실행중인 주문연동 포트가 없습니다.";
                ctr_btn_send.Enabled = false;
            }
            else
            {
                ctr_lbl_result.Text = "";
                ctr_btn_send.Enabled = true;
            }
        }

        private void ctr_cbx_sample_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only key "0" rewrites the memo, so switching back to it discards typed text, and
            // choosing direct input keeps whatever text is there.
            if ("0" == KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_sample))
                ctr_memo_receipt.Text = makeSampleReceipt();
        }

        /// <summary>
        /// 기본 POS 배달전표 샘플 (영수증 11 규칙 : 배달주문 / 전화번호 / 주소: / 합계 / 요청사항:)
        /// </summary>
        private static string makeSampleReceipt()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("        [ 배달주문 ]");
            sb.AppendLine("주문일시: " + AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("------------------------------");
            sb.AppendLine("연락처: 010-1234-5678");
            sb.AppendLine("주소: 서울특별시 강남구 역삼동 736-1 3층");
            sb.AppendLine("------------------------------");
            sb.AppendLine("후라이드치킨 1     18,000");
            sb.AppendLine("콜라 1.25L 1        2,000");
            sb.AppendLine("------------------------------");
            sb.AppendLine("합계              20,000원");
            sb.AppendLine("요청사항: 문 앞에 놓아 주세요");
            return sb.ToString();
        }

        private byte[] makeSendData()
        {
            // CRLF is first collapsed to LF and then every LF is widened, so existing CRLF pairs
            // are not doubled: "a\r\nb\nc" becomes "a\r\nb\r\nc".
            string text = (ctr_memo_receipt.Text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Uses the parser's own receipt encoding so the bytes decode the same way on the
            // receiving side.
            byte[] body = ParserOrderInputBase.ReceiptEncoding.GetBytes(text);
            if (!ctr_chk_escpos.Checked)
                return body;

            // The frame is init, body, two line feeds, then cut; a 10-byte body gives 2 + 10 + 2 +
            // 2 = 16 bytes.
            return ESC_INIT.Concat(body).Concat(new byte[] { 0x0A, 0x0A }).Concat(ESC_CUT).ToArray();
        }

        private void ctr_btn_send_Click(object sender, EventArgs e)
        {
            string target = KnDevexpressFunc.ComboBoxGetSelectedItemKey(ctr_cbx_target);
            if (string.IsNullOrEmpty(target))
            {
                KnDevexpressFunc.showMessage("보낼 곳을 선택해 주십시오.", MessageBoxIcon.Information);
                return;
            }
            if (string.IsNullOrWhiteSpace(ctr_memo_receipt.Text))
            {
                KnDevexpressFunc.showMessage("보낼 영수증 내용이 없습니다.", MessageBoxIcon.Information);
                return;
            }

            byte[] data = makeSendData();
            try
            {
                // The prefix decides the route; the rest of the key is the port name.
                if (target.StartsWith(TARGET_V3))
                {
                    AppCore.Instance.ReceiptOrderParserManager.WriteTestData(target.Substring(TARGET_V3.Length), data);
                }
                else
                {
                    // The port is opened only for this write and closed by the using block, so a
                    // port already held elsewhere fails at Open and lands in the catch.
                    using (SerialPort port = new SerialPort(target.Substring(TARGET_V1.Length), TEST_BAUD_RATE, Parity.None, 8, StopBits.One))
                    {
                        // A write that does not finish within 3 seconds throws and is reported as
                        // a failure.
                        port.WriteTimeout = 3000;
                        port.Open();
                        port.Write(data, 0, data.Length);
                        port.BaseStream.Flush();
                    }
                }
                // The byte count includes the printer command bytes when they are enabled.
                ctr_lbl_result.Text = string.Format("{0:HH:mm:ss} 전송했습니다. ({1} bytes)", DateTime.Now, data.Length);
            }
            catch (Exception ex)
            {
                // Failures are logged and shown in the result label; the dialog stays open so the
                // user can try again.
                KnLog.writeLog(KnUtil.getErrorMessageString("FormDlgTestOrderInput send", ex.Message));
                ctr_lbl_result.Text = "전송 실패 : " + ex.Message;
            }
        }

        private void ctr_btn_refresh_Click(object sender, EventArgs e)
        {
            loadTargets();
        }

        private void ctr_btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
