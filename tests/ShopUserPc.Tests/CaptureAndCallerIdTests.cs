/*
 * Drives the program's caller-ID and order-link paths end to end. Each test writes the settings
 * the program reads, through ModelDevice, ObjConfigOrderInput, a settings dialog or the V3 JSON
 * file. It then builds the real controller or main window, pushes bytes or requests in, and
 * asserts on what comes out. Private fields and handlers are reached by name with Reflect, which
 * ties these tests to those names. Work that arrives on reader threads is awaited with Wait.Until
 * and a millisecond bound, and Notes gathers the controller's notifications under a lock.
 * Collection("program") makes xUnit run these tests one after another with any other class in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Parser;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Configs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.EventArgs;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Interfaces;
using BelleNor.ShopUserPc.Services.ReceiptOrderParserService.Models;
using DevExpress.XtraEditors;
using Lanlabex.Utility;
using Newtonsoft.Json;
using Xunit;

namespace ShopUserPc.Tests
{
    // Caller ID (serial box, USB HID, KT phone), order linking (settings, V1 port connect, V2 port
    // monitoring, V3 pipelines, start/stop/reconnect, ShopAngel, Baemin, server link list, function test, printer pass-through)
    // and saving linked orders. Serial devices are socat pty pairs; FormMain is created (not shown) where the program
    // joins a job through it. Every test keeps the local settings file (ShopUserPc.ini) as it found it.
    [Collection("program")]
    public class CaptureAndCallerIdTests
    {
        /// <summary>
        /// Receipts are built as code page 949 bytes, as a Korean POS prints them; each Hangul
        /// syllable takes two bytes, so byte counts below differ from string lengths.
        /// </summary>
        private static readonly Encoding Cp949 = Encoding.GetEncoding(949);

        // a Baemin order sheet ("배달 주문전표", ParsingEngineCommonBaemin_Type_02) between the parser's SOD (ESC @) and EOD (ESC i)
        private static byte[] BaeminReceipt(string _phone)
        {
            // The phone goes in with dashes; the V1 and V2 tests expect it back without them, e.g.
            // 010-2345-6789 becomes 01023456789.
            string text = "배달 주문전표\n결제방식: 카드\n배달주소:\n서울특별시 강남구 역삼동 736-1\n1층\n연락처:\n" + _phone
                          + "\n--------------------\n합계: 23,000원\n";
            // The result is two framing bytes, the CP949 text, then two more. The same phone
            // always gives the same bytes, so a captured stream can be compared with a fresh call.
            return new byte[] { 0x1B, 0x40 }.Concat(Cp949.GetBytes(text)).Concat(new byte[] { 0x1B, 0x69 }).ToArray();
        }

        #region 32-35 caller ID

        [Fact]
        public void SerialCidBoxCallOpensTheCallOrderWindowWithTheNumber()
        {
            // The two ends of the pair are linked: what is written into one end comes out of the
            // other.
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                // Written before UnshownMainWindow is built, because the main window opens the
                // caller-ID port from these settings when it is created (the next test checks
                // IsConnected right after).
                ConfigureCid(pair);

                using (var main = new UnshownMainWindow())
                {
                    IntPtr handle = main.Form.Handle; // as when shown: the reader thread's call comes over to the window's thread
                    // The box writes into B and the program reads A. Only the Number: line carries
                    // a caller, and the exact one-element check below also proves that the RING
                    // line raises no caller of its own.
                    pair.WriteToB(Encoding.ASCII.GetBytes("RING\r\nNumber:01098765432\r\n"));

                    // Up to 5 s is allowed for the hand-over from the reader thread; the exact
                    // comparison after it also rules out a second pop-up.
                    Assert.True(Wait.Until(() => main.ShownCallers().Any(), 5000));
                    Assert.Equal(new[] { "01098765432" }, main.ShownCallers());
                }
            }
        }

        [Fact]
        public void ExitWithTheCidPortOpenEndsWithoutADialog()
        {
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var boxes = new MessageBoxCatcher())
            {
                ConfigureCid(pair);

                using (var main = new UnshownMainWindow())
                {
                    // The serial caller-ID input is a private field of the main window, read by
                    // its name.
                    var cid = main.Field<SerialPortCidInput>("m_serial_port_cid_input");
                    Assert.True(cid.IsConnected);
                    // the program's end: Mono aborts its background threads, the caller-ID reader among them
                    var reader = Reflect.Get<Thread>(Reflect.Get(cid, "m_read_thread"), "m_thread");
                    // The reader Thread is reached through two private fields: the read-thread
                    // holder, then its m_thread.
                    reader.Abort();
                    // Join returning true within 3 s shows the reader really ended instead of
                    // catching the abort and running on.
                    Assert.True(reader.Join(3000));
                    // The result of this wait is ignored on purpose: it only gives a message box
                    // up to 500 ms to appear, so the empty check after it is not made too early.
                    Wait.Until(() => boxes.Messages.Any(), 500);
                    Assert.Empty(boxes.Messages);
                    // An empty LastErrorMessage shows that the abort was taken as an ordinary end,
                    // not recorded as a read failure.
                    Assert.Equal("", cid.LastErrorMessage);
                }
            }
        }

        [Fact]
        public void UsbHidCidReportsRaiseTheCallerNumber()
        {
            // Collects each caller number the controller hands to its callback, in order.
            var numbers = new List<string>();
            // No owner and a zero window handle are passed; this test feeds no device-change
            // messages, so no window is needed.
            var usb = new ControllerUsbHid(null, IntPtr.Zero, _cid => numbers.Add(_cid));
            // Connecting reports true although the stub port has no device; the reports below come
            // only from SimulateDataReceived.
            Assert.True(usb.tryConnectToDevice(0xD001, 0xD001));
            var port = Reflect.Get<UsbLibrary.UsbHidPort>(usb, "m_usb_hid_port");

            // first report: id, STX, length, the first 6 digits; second report: id, the rest
            port.SimulateDataReceived(new byte[] { 0, 0x02, 11 }.Concat(Encoding.ASCII.GetBytes("010123")).ToArray());
            // Six digits came in the first report and five come here, together the eleven its
            // length byte announced. The single-element check shows the number is raised once,
            // whole, with no partial number before it.
            port.SimulateDataReceived(new byte[] { 0 }.Concat(Encoding.ASCII.GetBytes("45678")).ToArray());

            Assert.Equal(new[] { "01012345678" }, numbers);
            // Disconect, spelled as the controller spells it, releases the port.
            usb.Disconect();
        }

        [Fact]
        public void KtPhoneIsNotConnectedUnderMonoAndLoginFailsWithItsReason()
        {
            using (var kt = new ControllerKtOpenApi())
            {
                // Under Mono the OCX cannot be created, so login fails and the out reason names
                // the unusable module.
                Assert.False(kt.TryLogin("kt_shop01", "kt_pw", out string reason));
                Assert.StartsWith("KT 통화매니저 모듈을 사용할 수 없습니다.", reason);
                Assert.False(kt.IsLogined);
                // Sending without a login returns NOT_LOGIN rather than throwing, so callers check
                // the result code.
                Assert.Equal(ControllerKtOpenApi.KT_API_RESULT.NOT_LOGIN, kt.SendSMS("0212345678", "0212345678", "테스트"));

                // An empty ID gets its own message, different from the module message above.
                Assert.False(kt.TryLogin("", "kt_pw", out reason));
                Assert.Equal("아이디와 비밀번호를 입력해 주십시오.", reason);
            }
        }

        [Fact]
        public void KtSettingsLoginShowsTheFailureAndKeepsNoCredentials()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var main = new UnshownMainWindow())
            using (var dlg = new FormDlgKtOpenApiSetting(main.Form))
            {
                // The dialog's private text boxes are filled by name, as a user would type into
                // them.
                Reflect.Get<TextEdit>(dlg, "ctrTxt_UserID").Text = "kt_shop01";
                Reflect.Get<TextEdit>(dlg, "ctrTxt_UserPW").Text = "kt_pw";

                // The login button's handler is called directly with a null sender, since the
                // dialog is never shown.
                Reflect.Call(dlg, "ctrBtn_Login_Click", null, EventArgs.Empty);

                // The status box shows the controller's reason behind a login-failure prefix.
                Assert.StartsWith("로그인 실패: KT 통화매니저 모듈을 사용할 수 없습니다.", Reflect.Get<Control>(dlg, "ctrTxt_ConnectionStatus").Text);
                // Reading with "" as the default shows that no ID was kept under the login user's
                // section; a stored empty value would read the same.
                Assert.Equal("", new ModelDevice().readConfigString("KtOpenApi", AppCore.Instance.LoginUserObj.m_login_id, "id", ""));
            }
        }

        #endregion

        #region 36-40 order-link settings and V1 / V2 capture

        [Fact]
        public void OrderLinkSettingsAreSavedAndReadBack()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                // A null owner: the dialog is built without a parent form.
                using (var dlg = new FormDlgExternOrderInputSetting(null))
                {
                    Reflect.Get<CheckEdit>(dlg, "CtrlChk_order_parsing_is_use").Checked = true;
                    Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_OrderParsingVersion").ComboBoxSetSelectByKey("3");
                    Reflect.Get<RadioButton>(dlg, "CtrlRdo_order_parsing_reg_type_2").Checked = true;
                    Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_BufferSize").ComboBoxSetSelectByKey("8192");
                    // SaveSettings is private and called by name; it writes what the static
                    // loaders below read back.
                    Reflect.Call(dlg, "SaveSettings");
                }

                Assert.True(ObjConfigOrderInput.loadIsUseOrderInputParsing());
                Assert.Equal(3, ObjConfigOrderInput.loadOrderInputParsingVersion());
                // Radio choice 2 comes back as the number 2 from the pop-up setting.
                Assert.Equal(2, ObjConfigOrderInput.loadIsUseOrderInputShowPopupWindow());
                // A second dialog reads the saved settings afresh, which is how the buffer size,
                // with no loader checked above, is shown to be saved.
                using (var dlg = new FormDlgExternOrderInputSetting(null))
                {
                    Assert.True(Reflect.Get<CheckEdit>(dlg, "CtrlChk_order_parsing_is_use").Checked);
                    Assert.Equal("3", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_OrderParsingVersion").ComboBoxGetSelectedItemKey());
                    Assert.True(Reflect.Get<RadioButton>(dlg, "CtrlRdo_order_parsing_reg_type_2").Checked);
                    Assert.Equal("8192", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_BufferSize").ComboBoxGetSelectedItemKey());
                }
            }
        }

        [Fact]
        public void PortConnectTurnsAReceiptIntoAnOrderWindowAndRawData()
        {
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                // V1: the POS prints into the input port (A), the program reads its twin (B); registration mode 1 (배달요청 창)
                ConfigureV1(pair);
                // Mode 1 makes the program open the delivery-request window for a captured order,
                // unlike mode 2 in the copy-data test, which saves it as accepted.
                ObjConfigOrderInput.saveIsUseOrderInputShowPopupWindow(1);

                using (var main = new UnshownMainWindow())
                {
                    IntPtr handle = main.Form.Handle; // as when shown: the reader thread's order comes over to the window's thread
                    var notes = new Notes();
                    // The order-link controller the main window started from the V1 settings.
                    var controller = main.Field<ControllerOrderInput>("m_controller_input_order_parsing");
                    // Every notification is recorded, so the texts can be shown if the wait runs
                    // out.
                    controller.Notify += notes.Add;
                    // Already running before any data, since the main window starts capture when
                    // it is created.
                    Assert.True(controller.IS_RUNNING);
                    pair.WriteToA(BaeminReceipt("010-2345-6789"));

                    // On failure the collected notify and error texts become the assertion
                    // message.
                    Assert.True(Wait.Until(() => main.ShownDeliveryWindows().Any(), 5000), string.Join(" / ", notes.Texts));
                    FormDlgDeliveryOrderAdd dlg = main.ShownDeliveryWindows().Single();
                    // The window holds the phone with its dashes removed.
                    Assert.Equal("01023456789", Reflect.Get<TextEdit>(dlg, "textedit_customer_phone").Text);
                    Assert.Equal("서울특별시 강남구 역삼동 736-1", Reflect.Get<TextEdit>(dlg, "textedit_arv_locate_address").Text);
                    // The order's extern data starts with BM- for this receipt type.
                    Assert.StartsWith("BM-", notes.Orders.Single().extern_data_string);
                    // The raw stream equals a fresh receipt byte for byte, framing bytes included,
                    // so raw notifications carry the whole job.
                    Assert.Equal(BaeminReceipt("010-2345-6789"), notes.RawBytes());
                }
            }
        }

        [Fact]
        public void PortMonitoringReadsTheMonitoredPortSetInItsDialog()
        {
            // the monitoring dialog offers COM1 … COM29: COM27 is a pty link in the working folder, where Mono opens "COM27"
            using (var pair = new PtyPair(Path.Combine(Environment.CurrentDirectory, "COM27")))
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                using (var dlg = new FormDlgConfigOrderInputMonitor(null))
                {
                    // A form's Load event fires only when it is shown, so the load handler is
                    // called by hand to fill the dialog's lists.
                    Reflect.Call(dlg, "FormDlg_Load", null, EventArgs.Empty);
                    Reflect.Get<CheckEdit>(dlg, "ctr_chk_monitor_is_use_0").Checked = true;
                    // Input type 11 is the same code ConfigureV1 writes.
                    Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_order_input_type_0").ComboBoxSetSelectByKey("11");
                    // "COM27" matches the link file created above, so the program opens the pair's
                    // link.
                    Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_order_monitor_port_num_0").ComboBoxSetSelectByKey("COM27");
                    // saveDlgObjectData reports true when the settings were saved.
                    Assert.True(dlg.saveDlgObjectData());
                }
                ObjConfigOrderInput.saveOrderInputParsingVersion(2);

                var notes = new Notes();
                // A controller of its own, without the main window, started by startListen.
                var controller = new ControllerOrderInput();
                controller.Notify += notes.Add;
                controller.startListen();
                try
                {
                    // Exactly one port is connected: the one enabled in slot 0.
                    Assert.Equal(1, controller.CONNECTED_INPUT_PORT_COUNT);
                    pair.WriteToB(BaeminReceipt("010-3456-7890"));

                    Assert.True(Wait.Until(() => notes.Orders.Any(), 5000), string.Join(" / ", notes.Texts));
                    // Single also proves that one receipt gave one order; the phone comes back
                    // without dashes.
                    Assert.Equal("01034567890", notes.Orders.Single().arv_person_tel_num);
                }
                finally
                {
                    // Stopped in finally, so the port is released before the pty pair is disposed,
                    // even when an assertion fails.
                    controller.stopListen();
                }
            }
        }

        [Fact]
        public void V3SettingsKeepTheBillAndPortsOfEachPipeline()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (new FileSnapshot(FileSnapshot.OrderParserConfig))
            {
                try
                {
                    using (var dlg = new FormDlgConfigOrderInputV3(null))
                    {
                        var bills = Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_BillParser_1");
                        // The bill list offers the default POS delivery-sheet parser by its label.
                        Assert.Contains(bills.Properties.Items.Cast<object>(), i => i.ToString().Contains("배달전표(기본 POS)"));
                        Reflect.Get<CheckEdit>(dlg, "CtrlChk_PipeLineEnabled_1").Checked = true;
                        // Key 11 selects that bill parser.
                        bills.ComboBoxSetSelectByKey("11");
                        Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenWritePort_1").ComboBoxSetSelectByKey("COM5");
                        Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenReadPort_1").ComboBoxSetSelectByKey("COM6");
                        Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenBaudRate_1").ComboBoxSetSelectByKey("19200");
                        Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_PrintWritePort_1").ComboBoxSetSelectByKey("COM7");
                        // SaveConfiguration is private and called by name; the second FileSnapshot
                        // keeps the file it writes.
                        Reflect.Call(dlg, "SaveConfiguration");
                    }

                    using (var dlg = new FormDlgConfigOrderInputV3(null))
                    {
                        // The dialog's OnLoad override takes only the EventArgs and fills the
                        // controls from the saved settings.
                        Reflect.Call(dlg, "OnLoad", EventArgs.Empty);
                        Assert.True(Reflect.Get<CheckEdit>(dlg, "CtrlChk_PipeLineEnabled_1").Checked);
                        Assert.Equal("11", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_BillParser_1").ComboBoxGetSelectedItemKey());
                        Assert.Equal("COM5", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenWritePort_1").ComboBoxGetSelectedItemKey());
                        Assert.Equal("COM6", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenReadPort_1").ComboBoxGetSelectedItemKey());
                        Assert.Equal("19200", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenBaudRate_1").ComboBoxGetSelectedItemKey());
                        Assert.Equal("COM7", Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_PrintWritePort_1").ComboBoxGetSelectedItemKey());
                        // Pipeline 2 was never touched, so it stays disabled after the reload.
                        Assert.False(Reflect.Get<CheckEdit>(dlg, "CtrlChk_PipeLineEnabled_2").Checked);
                    }
                }
                finally
                {
                    // The shared manager on AppCore.Instance is stopped and emptied so no pipeline
                    // from this test is left for later tests.
                    AppCore.Instance.ReceiptOrderParserManager.Stop();
                    AppCore.Instance.ReceiptOrderParserManager.ClearPipelineConfigs();
                }
            }
        }

        [Fact]
        public void V3SettingsRefuseAPipelineWithoutBillOrWithOnePortTwice()
        {
            using (var dlg = new FormDlgConfigOrderInputV3(null))
            {
                Reflect.Get<CheckEdit>(dlg, "CtrlChk_PipeLineEnabled_1").Checked = true;
                Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenWritePort_1").ComboBoxSetSelectByKey("COM5");
                Reflect.Get<ComboBoxEdit>(dlg, "CtrlCbx_ListenReadPort_1").ComboBoxSetSelectByKey("COM5");

                // Both errors come in one ArgumentException, so the check gathers every problem
                // before throwing: here no bill was chosen, and COM5 is both the write and the
                // read port.
                var error = Assert.Throws<ArgumentException>(() => Reflect.Call(dlg, "SaveConfiguration"));
                Assert.Contains("연동 대상을 지정해주세요.", error.Message);
                Assert.Contains("중복된 포트가 있습니다.", error.Message);
            }
        }

        [Fact]
        public void CaptureStopsStartsAndReconnectsWhenThePortComesBack()
        {
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                ConfigureV1(pair);
                using (var main = new UnshownMainWindow())
                {
                    // Calls setControlOrderInputParsing to refresh the status button before its
                    // caption is read, so each check sees the current state.
                    string Caption()
                    {
                        main.Call("setControlOrderInputParsing");
                        return main.Field<DevExpress.XtraBars.BarItem>("button_order_parsing_state").Caption;
                    }

                    Assert.Equal("출력연동 V1", Caption());
                    // The bar-button handlers take null sender and arguments, as nothing is
                    // clicked.
                    main.Call("barButtonItem_order_parsing_stop_ItemClick", null, null);
                    Assert.Equal("사용안함", Caption());
                    main.Call("barButtonItem_order_parsing_start_ItemClick", null, null);
                    Assert.Equal("출력연동 V1", Caption());

                    pair.Kill(); // the virtual port disappears
                    var controller = main.Field<ControllerOrderInput>("m_controller_input_order_parsing");
                    // Up to 5 s for the controller to notice the lost port and stop by itself.
                    Assert.True(Wait.Until(() => !controller.IS_RUNNING, 5000));
                    // A lost link shows its own caption, distinct from the stopped one above.
                    Assert.Equal("연동끊김", Caption());

                    pair.Start();
                    // Called directly rather than waiting for the watch-dog's timer.
                    main.Call("checkOrderParsingConnection"); // the watch-dog's reconnect
                    // The field is read again, so the check holds whether reconnecting reuses the
                    // controller or puts a new one in its place.
                    Assert.True(main.Field<ControllerOrderInput>("m_controller_input_order_parsing").IS_RUNNING);
                    Assert.Equal("출력연동 V1", Caption());
                }
            }
        }

        #endregion

        #region 42, 46 V3 capture in the running program

        [Fact]
        public void V3StartLoadsTheBillPackagesIntoTheManager()
        {
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (new FileSnapshot(FileSnapshot.OrderParserConfig))
            {
                ConfigureV3(pair);
                using (new UnshownMainWindow())
                {
                    Thread.Sleep(500); // the pipeline's start-up read waits out its read timeout
                    // Assert.Single also proves that only the one pipeline from ConfigureV3 was
                    // registered.
                    ISerialPipeline pipeline = Assert.Single(AppCore.Instance.ReceiptOrderParserManager.SerialPipelines);
                    Assert.Equal(11, pipeline.ParserComposite.BillCode);
                    // The second SerialConfig, on B, becomes the pipeline's listen-write port.
                    Assert.Equal(pair.B, pipeline.ListenWriteSerialPortName);

                    var orders = new List<ReceiptParsedOrderEventArgs>();
                    AppCore.Instance.ReceiptOrderParserManager.OnReceiptParsedOrderReceived += (s, e) => orders.Add(e);
                    // Plain text with no ESC framing; the valid order below shows the V3 parser
                    // takes it as it stands.
                    byte[] receipt = Cp949.GetBytes("[배달주문]\r\n연락처: 010-4567-8901\r\n주소: 서울특별시 강남구 역삼동 736-1\r\n합계: 15,000원\r\n");
                    AppCore.Instance.ReceiptOrderParserManager.WriteTestData(pair.B, receipt);
                    // Given the same byte count that was written into B.
                    ReceiptCaptureTests.PortDataArrived(pipeline, receipt.Length);

                    // Other events may come, but they must be invalid: exactly one valid order is
                    // required.
                    ReceiptParsedOrderEventArgs order = Assert.Single(orders, o => o.IsValid);
                    // V3 keeps the dashes in the phone, unlike the V1 and V2 orders above.
                    Assert.Equal("010-4567-8901", order.PhoneNumber);
                    // The extern code POS11 pairs with bill code 11.
                    Assert.Equal("POS11", order.ExternCode);
                }
            }
        }

        [Fact]
        public void FunctionTestSendsTheSampleReceiptThroughTheRunningV3Capture()
        {
            using (var pair = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (new FileSnapshot(FileSnapshot.OrderParserConfig))
            {
                ConfigureV3(pair);
                using (var main = new UnshownMainWindow())
                using (var dlg = new FormDlgTestOrderInput(main.Form))
                {
                    Thread.Sleep(500); // the pipeline's start-up read waits out its read timeout
                    var orders = new List<ReceiptParsedOrderEventArgs>();
                    AppCore.Instance.ReceiptOrderParserManager.OnReceiptParsedOrderReceived += (s, e) => orders.Add(e);

                    Reflect.Call(dlg, "FormDlgTestOrderInput_Load", null, EventArgs.Empty);
                    // The function-test dialog selects the running V3 pipeline, keyed as "V3|"
                    // plus its port.
                    Assert.Equal("V3|" + pair.B, Reflect.Get<ComboBoxEdit>(dlg, "ctr_cbx_target").ComboBoxGetSelectedItemKey());
                    // Sending goes through the button handler, called by name.
                    Reflect.Call(dlg, "ctr_btn_send_Click", null, EventArgs.Empty);
                    Assert.Contains("전송했습니다.", Reflect.Get<Control>(dlg, "ctr_lbl_result").Text);
                    // makeSendData rebuilds the sample bytes, so their count can be handed on.
                    ReceiptCaptureTests.PortDataArrived(AppCore.Instance.ReceiptOrderParserManager.SerialPipelines.Single(), ((byte[])Reflect.Call(dlg, "makeSendData")).Length);

                    ReceiptParsedOrderEventArgs order = Assert.Single(orders, o => o.IsValid);
                    // The sample receipt's phone and its cost of 20000.
                    Assert.Equal("010-1234-5678", order.PhoneNumber);
                    Assert.Equal(20000, order.Cost);
                }
            }
        }

        #endregion

        #region 43-45 ShopAngel, Baemin, server link list; saving linked orders

        [Fact]
        public void ShopAngelCopyDataMessageRegistersTheOrder()
        {
            string phone = UniquePhone();
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                ObjConfigOrderInput.saveIsUseOrderInputShowPopupWindow(2); // save straight as accepted
                using (var main = new UnshownMainWindow())
                {
                    // Creating the handle gives the copy-data message a window to reach.
                    IntPtr handle = main.Form.Handle;
                    // Every value travels as a JSON string, the amount included.
                    string json = "{\"comp_name\":\"엔젤소프트_매장천사\",\"target_phone\":\"" + phone + "\",\"target_addr\":\"서울특별시 강남구 역삼동 736-1\","
                                  + "\"target_doro_addr\":\"\",\"target_detail_addr\":\"2층\",\"target_gps_x\":\"\",\"target_gps_y\":\"\","
                                  + "\"order_amt\":\"21000\",\"order_payment\":\"카드\",\"order_memo\":\"벨 누르지 마세요\"}";
                    // The JSON reaches the main window as a copy-data message.
                    main.SendCopyData(json);

                    // getGridViewDataSource is looked up at run time on the delivery-list form; if
                    // it gives no DataTable, row stays null and the next check fails.
                    DataRow row = main.Field<Form>("m_form_delivery_list").GetType().GetMethod("getGridViewDataSource")
                        .Invoke(main.Field<Form>("m_form_delivery_list"), null) is DataTable table
                        ? table.AsEnumerable().SingleOrDefault(r => Convert.ToString(r["arv_person_tel_num"]) == phone) : null;
                    Assert.NotNull(row);
                    // The sender's comp_name is stored as its own extern code.
                    Assert.Equal("AngelSoft", Convert.ToString(row["extern_code"]));
                    // "21000" becomes 21000, and state 2 matches what REQ_STATE_ACCEPT gives in
                    // the save test below.
                    Assert.Equal(21000, Convert.ToInt32(row["customer_cost"]));
                    Assert.Equal(2, Convert.ToInt32(row["state_cd"]));
                }
            }
        }

        [Fact]
        public void BaeminOrderReachesTheNewOrderCallbackAndTheStatusGoesBack()
        {
            string link_key = AppCore.Instance.LoginUserObj.m_baemin_dll_link_key;
            // The test depends on the seeded login having a link key and fails with this message
            // otherwise.
            Assert.False(string.IsNullOrEmpty(link_key), "the seeded login has no baemin_dll_link_key");
            var orders = new List<ObjOrder>();
            // The new-order callback runs on another thread, so every access to orders is locked;
            // returning true accepts the order. The second callback is ignored.
            var baemin = new ControllerExternApiBaemin(o => { lock (orders) orders.Add(o); return true; }, (n, s) => { });
            // On failure LastErrorMessage becomes the assertion message.
            Assert.True(baemin.startExternApiConnection(link_key), baemin.LastErrorMessage);
            try
            {
                // T plus ten hex characters of a new Guid gives an order number no earlier run has
                // used.
                string order_no = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
                string phone = UniquePhone();
                // Posts to the server's REST endpoint as the outside service would; the address is
                // URL-escaped because the body is form-encoded.
                var answer = PostForm("/baemin/order", "link_key=" + link_key + "&order_no=" + order_no + "&phone=" + phone
                                       + "&address=" + Uri.EscapeDataString("서울특별시 강남구 역삼동 736-1") + "&cost=18000&pay_type=1");
                // The answer must carry "0000", in quotes, as its result code.
                Assert.Contains("\"0000\"", answer);

                // Up to 10 s, since the order comes back through the controller's connection, not
                // through this POST.
                Assert.True(Wait.Until(() => { lock (orders) return orders.Any(o => o.extern_data_string == "BM-" + order_no); }, 10000));
                ObjOrder order;
                lock (orders) order = orders.Single(o => o.extern_data_string == "BM-" + order_no);
                Assert.Equal(phone, order.arv_person_tel_num);
                Assert.Equal(18000, order.customer_cost);
                Assert.Equal(ControllerExternApiBaemin.EXTERN_CODE, order.extern_code);

                baemin.sendUpdateDeliveryStatus(order_no, 3, "R1", "김기사", 20);
                // A known order number leaves no error.
                Assert.Equal("", baemin.LastErrorMessage);
                baemin.sendUpdateDeliveryStatus("NO-SUCH-ORDER", 3, "R1", "김기사", 20);
                // An unknown order number sets this message.
                Assert.Equal("주문을 찾을 수 없습니다.", baemin.LastErrorMessage);
            }
            finally
            {
                // Stopped in finally, so the connection does not outlast the test.
                baemin.stopExternApiConnection();
            }
        }

        [Fact]
        public void BaeminConnectionNeedsAKnownLinkKey()
        {
            var baemin = new ControllerExternApiBaemin(o => true, (n, s) => { });

            // An empty key and an unknown key are refused with different messages.
            Assert.False(baemin.startExternApiConnection(""));
            Assert.Equal("배민 연동키가 없습니다.", baemin.LastErrorMessage);
            Assert.False(baemin.startExternApiConnection("NO-SUCH-LINK-KEY"));
            Assert.Equal("등록되지 않은 배민 연동키입니다.", baemin.LastErrorMessage);
            // Neither refused attempt leaves the connection started.
            Assert.False(baemin.IsStart);
        }

        [Fact]
        public void LinkedOrderIsSavedAsWaitingOrAcceptedAndNotTwice()
        {
            var saver = new ControllerExternInputOrderSave();
            ObjOrder waiting = LinkedOrder(UniquePhone(), "POS11");
            ObjOrder accepted = LinkedOrder(UniquePhone(), "POS11");

            // REQ_STATE_WAIT saves the order as state 0.
            ObjProcedureResult first = saver.saveExternOrderToDB(ControllerExternInputOrderSave.REQ_STATE_WAIT, waiting, false);
            // This repeat has a new phone but the first order's extern data, and is refused:
            // duplicates are found by extern data, not by phone.
            ObjProcedureResult again = saver.saveExternOrderToDB(ControllerExternInputOrderSave.REQ_STATE_WAIT, LinkedOrder(UniquePhone(), "POS11", waiting.extern_data_string), false);
            ObjProcedureResult second = saver.saveExternOrderToDB(ControllerExternInputOrderSave.REQ_STATE_ACCEPT, accepted, false);

            Assert.Equal("연동주문을 대기로 등록했습니다.", first.ResultMessage);
            var loaded = new ObjOrder();
            // ResultValue is the new order's id, read back with loadFromDB.
            Assert.True(loaded.loadFromDB(first.ResultValue));
            Assert.Equal(0, loaded.state_cd);
            Assert.Equal(waiting.arv_person_tel_num, loaded.arv_person_tel_num);
            Assert.Equal(waiting.extern_data_string, loaded.extern_data_string);
            // A refused repeat returns 0 as its value.
            Assert.Equal(0, again.ResultValue);
            Assert.StartsWith("이미 등록된 연동주문입니다.", again.ResultMessage);
            Assert.True(loaded.loadFromDB(second.ResultValue));
            // REQ_STATE_ACCEPT saves the order as state 2.
            Assert.Equal(2, loaded.state_cd);
        }

        [Fact]
        public void LinkedOrderWithoutPhoneOrAcceptedWithoutAddressIsRefused()
        {
            var saver = new ControllerExternInputOrderSave();
            ObjOrder no_phone = LinkedOrder("", "POS11");
            ObjOrder no_address = LinkedOrder(UniquePhone(), "POS11");
            // Only this order has its address blanked.
            no_address.arv_locate_address = "";

            // An empty phone is refused even for state 0.
            Assert.Equal("연동주문에 전화번호가 없습니다.", saver.saveExternOrderToDB(0, no_phone, false).ResultMessage);
            // Without an address an order may not be saved as accepted (state 2).
            Assert.Equal("연동주문에 주소가 없어 접수할 수 없습니다. 주문창에서 등록해 주십시오.", saver.saveExternOrderToDB(2, no_address, false).ResultMessage);
            // A null order gets its own message rather than an exception.
            Assert.Equal("저장할 주문이 없습니다.", saver.saveExternOrderToDB(0, null, false).ResultMessage);
        }

        [Fact]
        public void ServerLinkListShowsThePossibleAndTheShopsOwnLinks()
        {
            // LINK plus eight hex characters gives an extern code no other order has.
            string extern_code = "LINK" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // A positive ResultValue is the saved order's id.
            Assert.True(new ControllerExternInputOrderSave().saveExternOrderToDB(0, LinkedOrder(UniquePhone(), extern_code), false).ResultValue > 0);

            using (var dlg = new FormDlgExternOrderInputServerLinkExplain(null))
            {
                // Each list holds one code per line.
                string[] possible = Reflect.Get<TextBox>(dlg, "tb_possible_open_api_list").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                string[] mine = Reflect.Get<TextBox>(dlg, "tb_my_reg_open_api_list").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Contains("POS11", possible);
                // The shop's own list includes a code as soon as an order carrying it is saved.
                Assert.Contains(extern_code, mine);
            }
        }

        [Fact]
        public void AutoStartDialogShowsAndKeepsTheChoice()
        {
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                // The static setting is changed before the dialog is built; since Load is never
                // called here, the dialog's radios must reflect it from construction.
                FenrelorEngine.Constants.APP_START_IS_EXE_AUTO_EX_ORDER_INPUT = FenrelorEngine.Constants.APP_START_EXECUTE_Y;
                using (var dlg = new FormDlg_AppAutoStart_AUTO_EX_OrderInput(null))
                {
                    Assert.True(Reflect.Get<CheckEdit>(dlg, "radio_use_auto_start").Checked);
                    Assert.False(Reflect.Get<CheckEdit>(dlg, "radio_non_use_auto_start").Checked);
                }
                // Switched to N, and a fresh dialog must show the other radio.
                FenrelorEngine.Constants.APP_START_IS_EXE_AUTO_EX_ORDER_INPUT = FenrelorEngine.Constants.APP_START_EXECUTE_N;
                using (var dlg = new FormDlg_AppAutoStart_AUTO_EX_OrderInput(null))
                    Assert.True(Reflect.Get<CheckEdit>(dlg, "radio_non_use_auto_start").Checked);
            }
        }

        #endregion

        #region 47 pass-through to the printer

        [Fact]
        public void V1CapturedPrintGoesOnToTheReceiptPrinter()
        {
            using (var pos = new PtyPair())
            using (var printer = new PtyPair())
            using (new FileSnapshot(FileSnapshot.LocalSettings))
            {
                ConfigureV1(pos);
                string login_id = AppCore.Instance.LoginUserObj.m_login_id;
                // The receipt printer's port is printer.A at 9600, under the login user's section.
                new ModelDevice().writeConfigString("RECEIPT_PRINT", login_id, "port", printer.A);
                new ModelDevice().writeConfigLong("RECEIPT_PRINT", login_id, "speed", 9600);
                using (var main = new UnshownMainWindow())
                using (var reader = printer.OpenB())
                {
                    IntPtr handle = main.Form.Handle; // FormMain handles notifications once its window exists
                    byte[] receipt = BaeminReceipt("010-5678-9012");
                    // The POS writes into A of its own pair.
                    pos.WriteToA(receipt);

                    // V1 passes the print on unchanged: the same bytes and nothing added, unlike
                    // the V3 pipeline below.
                    Assert.Equal(receipt, ReadAtLeast(reader, receipt.Length, 5000));
                }
            }
        }

        [Fact]
        public void V3PipelineCopiesTheCapturedPrintToItsPrinterPort()
        {
            using (var pos = new PtyPair())
            using (var printer = new PtyPair())
            using (var reader = printer.OpenB())
            {
                // The third SerialConfig is the pipeline's printer port, here printer.A.
                var config = new SerialPipelineConfig(11, new SerialConfig(pos.A, 9600, 100, 100), new SerialConfig(pos.B, 9600, 100, 100),
                    new SerialConfig(printer.A, 9600, 100, 100)) { Enabled = true };
                // A manager of its own, not AppCore's, so no other pipeline shares these ports.
                var manager = new ReceiptOrderParserManager();
                manager.RegisterPipelineConfig(config);
                ReceiptCaptureTests.Listen(manager);
                try
                {
                    // ESC @, text, GS V 1: the pipeline passes the print on as text (CP949), a line per chunk read
                    byte[] receipt = new byte[] { 0x1B, 0x40 }.Concat(Cp949.GetBytes("[배달주문]\r\n연락처: 010-6789-0123\r\n"))
                        .Concat(new byte[] { 0x1D, 0x56, 0x01 }).ToArray();
                    manager.WriteTestData(pos.B, receipt);
                    ReceiptCaptureTests.PortDataArrived(manager.SerialPipelines.Single(), receipt.Length);

                    // A receipt of N bytes comes out as N+1: the same bytes, then one 0x0A, since
                    // it was read as one chunk.
                    Assert.Equal(receipt.Concat(new byte[] { 0x0A }).ToArray(), ReadAtLeast(reader, receipt.Length + 1, 5000));
                }
                finally
                {
                    manager.Stop();
                }
            }
        }

        #endregion

        #region rules: framing of a print job, CID frame variants

        [Fact]
        public void PrintJobsAreCutBySodAndEodOrByIdleTime()
        {
            using (var pair = new PtyPair())
            {
                var jobs = new List<byte[]>();
                // 300 ms of quiet ends a job that has no EOD.
                var port = new SerialPortOrderInput(pair.B, 9600, "") { IdleTimeoutMs = 300 };
                // JobReceived hands a buffer and a length; only the first len bytes are the job,
                // copied under lock because the reader thread raises the event.
                port.JobReceived += (s, buf, len) => { lock (jobs) jobs.Add(buf.Take(len).ToArray()); };
                // The parser for PARSER_TYPE.BAEMIN supplies the frame search that finds where
                // each job starts and ends.
                ParserOrderInputBase baemin = ParserOrderInputBase.CreateParser(ParserOrderInputBase.PARSER_TYPE.BAEMIN);
                // The search always starts at offset 0 of what the port has buffered.
                port.addFrameFinder((byte[] b, int l, out int s, out int n) => baemin.findInputDataFrame(b, 0, l, out s, out n));
                Assert.True(port.connectSerialPort());
                try
                {
                    // junk before the SOD is dropped; two jobs in one write come apart; a job split over writes is kept whole
                    pair.WriteToA(Encoding.ASCII.GetBytes("xx\x1b@one\x1bi\x1b@two\x1bi\x1b@thr"));
                    // 100 ms is under the 300 ms idle limit, so "thr" is still open when "ee"
                    // arrives and the two join into "three".
                    Thread.Sleep(100);
                    pair.WriteToA(Encoding.ASCII.GetBytes("ee\x1bi"));
                    Assert.True(Wait.Until(() => { lock (jobs) return jobs.Count >= 3; }, 3000));
                    // 500 ms, over the limit, lets every cut job arrive before the next write.
                    Thread.Sleep(500);
                    // without an EOD the job ends when the port goes quiet; control bytes alone are no job
                    pair.WriteToA(Encoding.ASCII.GetBytes("\x1b@four"));
                    // Job four has no EOD, so it is cut by idle time.
                    Assert.True(Wait.Until(() => { lock (jobs) return jobs.Count >= 4; }, 3000));
                    // Only LF, CR, FF and LF, with no printable text.
                    pair.WriteToA(new byte[] { 0x0A, 0x0D, 0x0C, 0x0A });
                    // 800 ms lets the idle limit pass after those bytes, so any job from them
                    // would have arrived by now.
                    Thread.Sleep(800);

                    // "xx" before the first SOD is gone, and there is no fifth job.
                    lock (jobs)
                        Assert.Equal(new[] { "\x1b@one\x1bi", "\x1b@two\x1bi", "\x1b@three\x1bi", "\x1b@four" }, jobs.Select(j => Encoding.ASCII.GetString(j)));
                }
                finally
                {
                    port.disconnectSerialPort();
                }
            }
        }

        [Fact]
        public void CidFramesOfEachDeviceTypeGiveTheCallerNumber()
        {
            // The device type follows from how the frame starts: "Number:" text, a 0x10 byte or a
            // 0x02 byte; a RING line matches none.
            Assert.Equal(ParserCidData.CID_DEVICE_TYPE.P_BAEDAL1, SerialPortCidInput.detectDeviceType(Encoding.ASCII.GetBytes("Number:0")));
            Assert.Equal(ParserCidData.CID_DEVICE_TYPE.P_BRUME1, SerialPortCidInput.detectDeviceType(new byte[] { 0x10, 0x30 }));
            Assert.Equal(ParserCidData.CID_DEVICE_TYPE.P_CALLSTAR, SerialPortCidInput.detectDeviceType(new byte[] { 0x02, 0x30 }));
            Assert.Equal(ParserCidData.CID_DEVICE_TYPE.P_NONE, SerialPortCidInput.detectDeviceType(Encoding.ASCII.GetBytes("RING")));

            using (new FileSnapshot(FileSnapshot.LocalSettings))
            using (var main = new UnshownMainWindow())
            {
                IntPtr handle = main.Form.Handle;
                // The parser is fed directly, with no port involved.
                var cid = new ParserCidData();
                void Feed(ParserCidData.CID_DEVICE_TYPE _type, string _data)
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(_data);
                    cid.onRecvData(_type, bytes, bytes.Length);
                }

                Feed(ParserCidData.CID_DEVICE_TYPE.P_BAEDAL1, "Number:0101");            // split over two reads
                Feed(ParserCidData.CID_DEVICE_TYPE.P_BAEDAL1, "1112222\r\n");
                // The literal is split after \x10 because a C# \x escape takes up to four hex
                // digits, so "\x100213" would read as one character; the \x02 literals below are
                // split for the same reason.
                Feed(ParserCidData.CID_DEVICE_TYPE.P_BRUME1, "\x10" + "0213334444\x1f");
                // The dashes are dropped: 031-555-6666 gives 0315556666.
                Feed(ParserCidData.CID_DEVICE_TYPE.P_CALLSTAR, "\x02" + "1i031-555-6666 0\x03");
                Feed(ParserCidData.CID_DEVICE_TYPE.P_CALLSTAR, "\x02" + "1o0317778888 0\x03");  // 'o' = outgoing: no pop-up
                Feed(ParserCidData.CID_DEVICE_TYPE.P_CALLSTAR4, "\x02" + "1I01099990000      \x03");

                // Callers come in the order fed, and the outgoing 0317778888 is absent.
                Assert.Equal(new[] { "01011112222", "0213334444", "0315556666", "01099990000" }, main.ShownCallers());
            }
        }

        #endregion

        #region helpers

        // the CID box's port as the communication settings save it: the box writes into B, the program reads A
        private static void ConfigureCid(PtyPair _pair)
        {
            // These settings are kept per login ID.
            string login_id = AppCore.Instance.LoginUserObj.m_login_id;
            // The baud rate 9600 is written under the key "cid".
            new ModelDevice().writeConfigLong("CID", login_id, "cid", 9600);
            new ModelDevice().writeConfigString("CID", login_id, "port", _pair.A);
        }

        private static void ConfigureV1(PtyPair _pair)
        {
            var config = new ObjConfigOrderInput();
            // Slot 0 is loaded first, so its other saved fields are kept when it is written back.
            config.loadFromDevice(0);
            config.input_type = "11";
            config.connect_is_use = 1;
            // The POS prints into A and the program listens on B.
            config.input_port_num = _pair.A;
            config.listen_port_num = _pair.B;
            config.saveToDevice();
            // Order linking is turned on, with version 1.
            ObjConfigOrderInput.saveIsUseOrderInputParsing(true);
            ObjConfigOrderInput.saveOrderInputParsingVersion(1);
        }

        // the V3 settings file as FormDlgConfigOrderInputV3 writes it: bill 11, the POS prints into B, the program reads A
        private static void ConfigureV3(PtyPair _pair)
        {
            // Bill 11 on ports A and B at 9600, with no printer port.
            var config = new SerialPipelineConfig(11, new SerialConfig(_pair.A, 9600, 100, 100), new SerialConfig(_pair.B, 9600, 100, 100)) { Enabled = true };
            // Written as a JSON list of pipeline configs straight to the path the program loads.
            File.WriteAllText(FileSnapshot.OrderParserConfig, JsonConvert.SerializeObject(new List<SerialPipelineConfig> { config }));
            ObjConfigOrderInput.saveIsUseOrderInputParsing(true);
            ObjConfigOrderInput.saveOrderInputParsingVersion(3);
        }

        private static ObjOrder LinkedOrder(string _phone, string _extern_code, string _extern_data = null)
        {
            var order = new ObjOrder
            {
                arv_person_tel_num = _phone,
                arv_locate_address = "서울특별시 강남구 역삼동 736-1",
                customer_cost = 17000,
                call_datetime = DateTime.Now,
                extern_code = _extern_code,
                extern_data_string = _extern_data ?? "T-" + Guid.NewGuid().ToString("N"),
            };
            // Marks the order as a linked order with the LINK_ETC flag.
            order.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
            return order;
        }

        private static string UniquePhone()
        {
            // Gives 11 characters: 010 and the last eight decimal digits of the current ticks,
            // zero-padded, e.g. ticks ending 00012345 give 01000012345.
            return "010" + (DateTime.Now.Ticks % 100000000).ToString("D8");
        }

        private static string PostForm(string _path, string _form)
        {
            // The form body is sent as UTF-8.
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // TrimEnd('/') leaves one slash between the base URL and a path that begins with
                // "/".
                return web.UploadString(AppCore.Instance.WebRestApiUrl.TrimEnd('/') + _path, _form);
            }
        }

        private static byte[] ReadAtLeast(SerialPort _port, int _count, int _ms)
        {
            var read = new List<byte>();
            var buf = new byte[4096];
            var watch = Stopwatch.StartNew();
            // Stops at the count or the deadline, so it may return fewer bytes on timeout, which
            // the caller's equality check then reports, or more than asked.
            while (read.Count < _count && watch.ElapsedMilliseconds < _ms)
            {
                // Runs pending window messages on this thread, so work the program posts to the
                // main window still gets done while the test waits here.
                Application.DoEvents();
                try
                {
                    // A read that times out throws TimeoutException, which is caught so reading
                    // goes on until the deadline.
                    int n = _port.Read(buf, 0, buf.Length);
                    read.AddRange(buf.Take(n));
                }
                catch (TimeoutException)
                {
                }
            }
            return read.ToArray();
        }

        /// <summary>ControllerOrderInput's notifications, by kind.</summary>
        private sealed class Notes
        {
            /// <summary>
            /// Locked on each use, because Notify may be raised from reader threads.
            /// </summary>
            private readonly List<Tuple<ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT, object>> m_list = new List<Tuple<ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT, object>>();

            /// <summary>
            /// Matches Notify's signature of sender, kind and payload; the kind is cast to the
            /// notify enum.
            /// </summary>
            public void Add(object _sender, object _what, object _obj)
            {
                lock (m_list)
                    m_list.Add(Tuple.Create((ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT)_what, _obj));
            }

            private IEnumerable<object> Of(ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT _what)
            {
                // ToList copies under the lock, so callers enumerate a snapshot while
                // notifications keep coming.
                lock (m_list)
                    return m_list.Where(t => t.Item1 == _what).Select(t => t.Item2).ToList();
            }

            public IEnumerable<ObjOrder> Orders => Of(ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.ORDER_OBJECT).Cast<ObjOrder>();

            /// <summary>
            /// Notify messages come first, then errors, so the texts are not in arrival order.
            /// </summary>
            public IEnumerable<string> Texts => Of(ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.TEXT_NOTIFY_MESSAGE)
                .Concat(Of(ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.TEXT_ERROR_MESSAGE)).Cast<string>();

            /// <summary>
            /// Joins each notification's Offset/Length slice in arrival order, e.g. slices of 3 and
            /// 5 bytes give 8 bytes.
            /// </summary>
            public byte[] RawBytes() => Of(ControllerOrderInput.ORDER_INPUT_NOTIFY_WHAT.RAW_DATA_STREAM)
                .Cast<SerialPortOrderInput.SerialRawDataBufInfo>().SelectMany(i => i.Buffer.Skip(i.Offset).Take(i.Length)).ToArray();
        }

        #endregion
    }
}
