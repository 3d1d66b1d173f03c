/*
 * Builds receipt-printer text for an order and sends it to the configured port. Both public
 * methods read per-login settings under RECEIPT_PRINT to decide whether to build an order-form
 * slip, a kitchen slip, or both. They join the slips into one string with control codes from
 * ObjPrint, encode it with code page 949, and pass the bytes to the main form's printRawData.
 * printToSerialPort fills the header from an ObjShopCall, while printTableCaptionToSerialPort
 * leaves the customer fields blank and puts a caption in the remarks line. Both return false only
 * when an exception is caught.
 */
using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.Printer
{
    /// <summary>
    /// Formats order slips as text with printer control codes and writes them to the receipt
    /// printer port named in the device settings.
    /// </summary>
    public class SerialPrinter
    {
        /// <summary>
        /// Code page 949 is used both to measure column widths and to encode the final output. In
        /// it a Hangul character takes two bytes and an ASCII character one, so every width in this
        /// class is counted in bytes, not characters.
        /// </summary>
        private static readonly Encoding KscEncoding = Encoding.GetEncoding(949);

        /// <summary>
        /// The single ObjPrint instance supplies the font-size codes and the byte-length trimming;
        /// the static ObjPrint members supply the other control codes.
        /// </summary>
        public ObjPrint m_objprint = new ObjPrint();

        /// <summary>
        /// Prints the order-form slip, the kitchen slip, or both for one call. _item_dt must have
        /// view_seq, shop_product_name, shop_product_qty and shop_product_price columns. A missing
        /// column, a null table with a slip enabled, or a missing login object raises an exception
        /// that is logged and turned into false. With both slips disabled the string stays empty,
        /// and a zero-length write is still sent if a port is set.
        /// </summary>
        public bool printToSerialPort(ref ObjShopCall _call_obj, DataTable _item_dt)
        {
            string strData = "";
            try
            {
                // Settings are read per login id under RECEIPT_PRINT with a default of 0. Only the
                // exact value 1 turns a slip on, and a print value of 3 lengthens the paper feed
                // before each cut.
                int use_print_type = 0;
                int p_orderform_use = 0;
                int p_kitchen_use = 0;
                ModelDevice _modelDevice = new ModelDevice();
                if (null != _modelDevice)
                {
                    use_print_type = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "print", 0);
                    p_orderform_use = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "orderform_use", 0);
                    p_kitchen_use = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "kitchen_use", 0);
                }
                string boldFontSize = m_objprint.ConvertFontSize(1, 2);
                string normalFontSize = m_objprint.ConvertFontSize(1, 1);
                string moneyTypeStr = "";
                // Order-form column widths in bytes are 21 + 8 + 5 + 8 = 42, the same width as the
                // dashed separator lines.
                int name_size = 21;
                int price_size = 8;
                int cnt_size = 5;
                int sum_size = 8;
                int product_name_len = 0;
                int ea_price_len = 0;
                int product_cnt_len = 0;
                int product_sum_len = 0;

                int tot_amt = 0;
                int nCell;
                moneyTypeStr = "";
                // NOT_SEELCT is printed as cash, CARD as card, and every other pay type code as
                // prepaid.
                if (_call_obj.m_customer_pay_type_cd == (int)ObjOrder.CUSTOMER_PAY_TYPE.NOT_SEELCT)
                {
                    moneyTypeStr = "현   금 : ";
                }
                else if (_call_obj.m_customer_pay_type_cd == (int)ObjOrder.CUSTOMER_PAY_TYPE.CARD)
                {
                    moneyTypeStr = "카   드 : ";
                }
                else
                {
                    moneyTypeStr = "선   불 : ";
                }


                // The order form starts strData with the init code by assignment. The kitchen slip
                // below appends to it, so both slips go out in one write, order form first.
                if (p_orderform_use == 1)
                {
                    tot_amt = 0;
                    //첫줄 시작
                    strData = ObjPrint.InitializePrinter;

                    // The heading shows the call id in brackets in the (1, 2) font size; the
                    // normal size and BoldOff are restored before the line ends.
                    strData += ObjPrint.BoldOn + boldFontSize + "주문서[" + _call_obj.m_call_id + "]" + normalFontSize + ObjPrint.BoldOff + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "고객연락처: " + _call_obj.m_caller_id + "\n\r";

                    strData += "고객주소: " + _call_obj.m_arv_locate_address + " " + _call_obj.m_arv_locate_memo + "\n\r";
                    strData += "비    고: " + "\n\r";

                    strData += "주문메모: " + _call_obj.m_customer_request_memo + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "일시: " + _call_obj.m_call_datetime.ToString("yyyy-MM-dd HH:mm:ss") + "\n\r";

                    strData += "------------------------------------------\n\r";

                    // This header is spaced to sit over the 21/8/5/8 byte columns laid out in the
                    // loop below.
                    strData += "상품명                   단가 수량    금액\n\r";

                    //line 시작

                    for (int i = 0; i < _item_dt.Rows.Count; i++)
                    {
                        // A view_seq of 1 marks a discount line and 2 a service line, each with a
                        // prefix on the name. Any other value, including an empty cell, adds
                        // nothing.
                        string goods_view_seq = _item_dt.Rows[i]["view_seq"].ToString();
                        if (goods_view_seq == "1")
                        {
                            goods_view_seq = "*할인)";
                        }
                        else if (goods_view_seq == "2")
                        {
                            goods_view_seq = "*서비스)";
                        }
                        else
                        {
                            goods_view_seq = "";
                        }
                        string product_name = goods_view_seq + _item_dt.Rows[i]["shop_product_name"].ToString();

                        // shop_product_price holds the line total, so the unit price is derived by
                        // integer division: 10000 for a quantity of 3 gives 3333. A zero quantity
                        // leaves the unit price at 0 instead of dividing by zero.
                        int ea_price = 0;
                        if (KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString()) != 0)
                        {
                            ea_price = KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_price"].ToString()) / KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString());
                        }
                        string product_ea_price = KnUtil.formatMoney(ea_price);
                        string product_qty = KnUtil.formatMoney(KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString()));
                        int total_price = KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_price"].ToString());
                        string product_price = KnUtil.formatMoney(total_price);

                        // Each field is trimmed with TrimStringWithLengthOfByte when its cp949
                        // byte length reaches its width, including when it is exactly equal.
                        // Lengths are checked in bytes because Hangul names take two bytes per
                        // character.
                        if (name_size <= KscEncoding.GetBytes(product_name).Length)
                        {
                            product_name = m_objprint.TrimStringWithLengthOfByte(product_name, name_size);
                        }

                        if (price_size <= KscEncoding.GetBytes(product_ea_price).Length)
                        {
                            product_ea_price = m_objprint.TrimStringWithLengthOfByte(product_ea_price, price_size);
                        }

                        if (cnt_size <= KscEncoding.GetBytes(product_qty).Length)
                        {
                            product_qty = m_objprint.TrimStringWithLengthOfByte(product_qty, cnt_size);
                        }

                        if (sum_size <= KscEncoding.GetBytes(product_price).Length)
                        {
                            product_price = m_objprint.TrimStringWithLengthOfByte(product_price, sum_size);
                        }

                        // Names are left-aligned by padding on the right, and numbers are
                        // right-aligned by padding on the left. For example, a 5-byte price string
                        // gets 3 leading spaces to fill its 8 columns.
                        product_name_len = name_size - KscEncoding.GetBytes(product_name).Length;
                        product_name += "".PadLeft(product_name_len);

                        ea_price_len = price_size - KscEncoding.GetBytes(product_ea_price).Length;
                        product_ea_price = "".PadLeft(ea_price_len) + product_ea_price;

                        product_cnt_len = cnt_size - KscEncoding.GetBytes(product_qty).Length;
                        product_qty = "".PadLeft(product_cnt_len) + product_qty;

                        product_sum_len = sum_size - KscEncoding.GetBytes(product_price).Length;
                        product_price = "".PadLeft(product_sum_len) + product_price;

                        strData += product_name + product_ea_price + product_qty + product_price + "\n\r";

                        // The total sums the stored line totals rather than unit price times
                        // quantity, so truncation in the unit price never affects it.
                        tot_amt += total_price;
                    }

                    strData += "------------------------------------------\n\r";
                    string gumaek_msg = "합   계: " + KnUtil.formatMoney(tot_amt);
                    // PadLeft counts characters, not bytes. The label has two Hangul characters,
                    // so padding to 40 characters gives 42 bytes when the amount is ASCII, which
                    // matches the line width. The BoldOn added here stays on until after the
                    // payment line.
                    strData += ObjPrint.BoldOn + gumaek_msg.PadLeft(40, ' ') + "\n\r";

                    strData += moneyTypeStr + KnUtil.formatMoney(tot_amt) + "원" + ObjPrint.BoldOff + "\n\r";

                    // Print type 3 feeds five extra line pairs before the cut; any other value
                    // feeds two.
                    if (use_print_type == 3)
                    {
                        strData += "\n\r\n\r\n\r\n\r\n\r";
                    }
                    else
                    {
                        strData += "\n\r \n\r";
                    }

                    strData += ObjPrint.Cut;
                }

                // The kitchen slip appends to whatever the order form produced. If the order form
                // is off, the kitchen slip starts from the empty string.
                if (p_kitchen_use == 1)
                {
                    // tot_amt is reset so that the kitchen total counts only its own loop and not
                    // the order form's.
                    tot_amt = 0;

                    //첫줄
                    strData += ObjPrint.InitializePrinter;

                    strData += ObjPrint.BoldOn + boldFontSize + "주방[" + _call_obj.m_call_id + "]" + normalFontSize + ObjPrint.BoldOff + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "고객연락처: " + _call_obj.m_caller_id + "\n\r";

                    strData += "고객주소:" + _call_obj.m_arv_locate_address + " " + _call_obj.m_arv_locate_memo + "\n\r";
                    strData += "비고:" + "\n\r";

                    strData += "주문메모:" + _call_obj.m_customer_request_memo + "\n\r";
                    strData += "------------------------------------------\n\r";

                    strData += "일시: " + _call_obj.m_call_datetime.ToString("yyyy-MM-dd HH:mm:ss") + "\n\r";

                    strData += "------------------------------------------\n\r";

                    for (nCell = 0; nCell < _item_dt.Rows.Count; nCell++)
                    {
                        string goods_view_seq = _item_dt.Rows[nCell]["view_seq"].ToString();
                        if (goods_view_seq == "1")
                        {
                            goods_view_seq = "*할인)";
                        }
                        else if (goods_view_seq == "2")
                        {
                            goods_view_seq = "*서비스)";
                        }
                        else
                        {
                            goods_view_seq = "";
                        }
                        string product_name = goods_view_seq + _item_dt.Rows[nCell]["shop_product_name"].ToString();
                        string product_qty = KnUtil.formatMoney(KnUtil.parseInt32(_item_dt.Rows[nCell]["shop_product_qty"].ToString()));
                        int total_price = KnUtil.parseInt32(_item_dt.Rows[nCell]["shop_product_price"].ToString());
                        string product_price = KnUtil.formatMoney(total_price);

                        // name_size is widened to 34 for the layout that holds only name and
                        // quantity (34 + 5 = 39 bytes). This overwrites the order-form width, so
                        // the order form must be built before this loop.
                        name_size = 34;

                        if (name_size <= KscEncoding.GetBytes(product_name).Length)
                        {
                            product_name = m_objprint.TrimStringWithLengthOfByte(product_name, name_size);
                        }

                        if (cnt_size <= KscEncoding.GetBytes(product_qty).Length)
                        {
                            product_qty = m_objprint.TrimStringWithLengthOfByte(product_qty, cnt_size);
                        }

                        product_name_len = name_size - KscEncoding.GetBytes(product_name).Length;
                        product_name += "".PadLeft(product_name_len);

                        product_cnt_len = cnt_size - KscEncoding.GetBytes(product_qty).Length;
                        product_qty = "".PadLeft(product_cnt_len) + product_qty;
                        // Kitchen lines carry only name and quantity, in bold at the (1, 2) font
                        // size. Prices are read only to build the total.
                        strData += ObjPrint.BoldOn + boldFontSize + product_name + product_qty + normalFontSize + ObjPrint.BoldOff + "\n\r";

                        tot_amt += total_price;
                    }
                    strData += "------------------------------------------\n\r";

                    // The kitchen total uses the same pay-type label as the order form.
                    strData += ObjPrint.BoldOn + boldFontSize + moneyTypeStr + KnUtil.formatMoney(tot_amt) + "원" + normalFontSize + ObjPrint.BoldOff + "\n\r";
                    if (use_print_type == 3)
                    {
                        strData += "\n\r\n\r\n\r\n\r\n\r";
                    }
                    else
                    {
                        strData += "\n\r \n\r";
                    }

                    strData += ObjPrint.Cut;
                }

                // The cp949 bytes are written out as a hex string with the dashes removed, then
                // turned back into a byte array by KnUtil.HexStringToByteArray. That array is what
                // goes to the port.
                byte[] szData = KnUtil.HexStringToByteArray(BitConverter.ToString(KscEncoding.GetBytes(strData)).Replace("-", string.Empty));

                // With no main form, nothing is sent and the method still returns true.
                FormMain fm = AppMain.AppCore.Instance.Mainform;
                if (null != fm)
                {
                    string port = "";
                    _modelDevice = new ModelDevice();
                    if (null != _modelDevice)
                    {
                        port = _modelDevice.readConfigString("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "port", "");
                    }

                    // An empty or null port shows a warning and returns true without sending
                    // anything, so the slips built above are dropped.
                    if ("" == port || null == port)
                    {
                        KnDevexpressFunc.showMessage("단말기 통신설정화면에서 영수증프린터 포트를 설정해주세요.", MessageBoxIcon.Warning);
                        return true;
                    }

                    // The whole buffer, holding both slips, is written in one call to the main
                    // form's printRawData. An exception thrown by that call is caught below and
                    // returns false.
                    fm.printRawData(port, szData, 0, szData.Length);
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the caller gets false.
                KnLog.writeLog(ex.Message);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Prints the same two slips for a table rather than a call. The customer fields are left
        /// blank, _table_caption fills the remarks line, and the time is taken from
        /// AppCore.Instance.LocalDateTime. Settings, column widths, encoding and port handling
        /// match printToSerialPort, and _item_dt needs the same columns.
        /// </summary>
        public bool printTableCaptionToSerialPort(string _table_caption, DataTable _item_dt)
        {
            string strData = "";
            try
            {
                int use_print_type = 0;
                int p_orderform_use = 0;
                int p_kitchen_use = 0;
                ModelDevice _modelDevice = new ModelDevice();
                if (null != _modelDevice)
                {
                    use_print_type = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "print", 0);
                    p_orderform_use = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "orderform_use", 0);
                    p_kitchen_use = _modelDevice.readConfigInt("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "kitchen_use", 0);
                }
                string boldFontSize = m_objprint.ConvertFontSize(1, 2);
                string normalFontSize = m_objprint.ConvertFontSize(1, 1);
                string moneyTypeStr = "";
                int name_size = 21;
                int price_size = 8;
                int cnt_size = 5;
                int sum_size = 8;
                int product_name_len = 0;
                int ea_price_len = 0;
                int product_cnt_len = 0;
                int product_sum_len = 0;

                int tot_amt = 0;
                int nCell;
                // The headings here carry only the slip title and no id.
                if (p_orderform_use == 1)
                {
                    tot_amt = 0;
                    //첫줄 시작
                    strData = ObjPrint.InitializePrinter;

                    strData += ObjPrint.BoldOn + boldFontSize + "주문서" + normalFontSize + ObjPrint.BoldOff + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "고객연락처: " + "\n\r";

                    strData += "고객주소: " + "\n\r";
                    strData += "비    고: " + _table_caption + "\n\r";

                    strData += "주문메모: " + "\n\r";

                    strData += "------------------------------------------\n\r";

                    // The time is read from AppCore.Instance.LocalDateTime when printing, because
                    // no call record is passed in.
                    strData += "일시: " + AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "상품명                   단가 수량    금액\n\r";

                    //line 시작

                    for (int i = 0; i < _item_dt.Rows.Count; i++)
                    {
                        string goods_view_seq = _item_dt.Rows[i]["view_seq"].ToString();
                        if (goods_view_seq == "1")
                        {
                            goods_view_seq = "*할인)";
                        }
                        else if (goods_view_seq == "2")
                        {
                            goods_view_seq = "*서비스)";
                        }
                        else
                        {
                            goods_view_seq = "";
                        }
                        string product_name = goods_view_seq + _item_dt.Rows[i]["shop_product_name"].ToString();

                        int ea_price = 0;
                        if (KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString()) != 0)
                        {
                            ea_price = KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_price"].ToString()) / KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString());
                        }
                        string product_ea_price = KnUtil.formatMoney(ea_price);
                        string product_qty = KnUtil.formatMoney(KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_qty"].ToString()));
                        int total_price = KnUtil.parseInt32(_item_dt.Rows[i]["shop_product_price"].ToString());
                        string product_price = KnUtil.formatMoney(total_price);

                        if (name_size <= KscEncoding.GetBytes(product_name).Length)
                        {
                            product_name = m_objprint.TrimStringWithLengthOfByte(product_name, name_size);
                        }

                        if (price_size <= KscEncoding.GetBytes(product_ea_price).Length)
                        {
                            product_ea_price = m_objprint.TrimStringWithLengthOfByte(product_ea_price, price_size);
                        }

                        if (cnt_size <= KscEncoding.GetBytes(product_qty).Length)
                        {
                            product_qty = m_objprint.TrimStringWithLengthOfByte(product_qty, cnt_size);
                        }

                        if (sum_size <= KscEncoding.GetBytes(product_price).Length)
                        {
                            product_price = m_objprint.TrimStringWithLengthOfByte(product_price, sum_size);
                        }

                        product_name_len = name_size - KscEncoding.GetBytes(product_name).Length;
                        product_name += "".PadLeft(product_name_len);

                        ea_price_len = price_size - KscEncoding.GetBytes(product_ea_price).Length;
                        product_ea_price = "".PadLeft(ea_price_len) + product_ea_price;

                        product_cnt_len = cnt_size - KscEncoding.GetBytes(product_qty).Length;
                        product_qty = "".PadLeft(product_cnt_len) + product_qty;

                        product_sum_len = sum_size - KscEncoding.GetBytes(product_price).Length;
                        product_price = "".PadLeft(product_sum_len) + product_price;

                        strData += product_name + product_ea_price + product_qty + product_price + "\n\r";

                        tot_amt += total_price;
                    }

                    strData += "------------------------------------------\n\r";

                    string gumaek_msg = "합   계: " + KnUtil.formatMoney(tot_amt);
                    // This total is padded to 42 characters rather than 40 and is not bolded. With
                    // two Hangul characters in the label, that comes to 44 bytes for an ASCII
                    // amount.
                    strData += gumaek_msg.PadLeft(42, ' ') + "\n\r";

                    moneyTypeStr = "";
                    // moneyTypeStr is set only inside the order-form block, and the kitchen total
                    // below reuses it. With the order form off, the kitchen total therefore prints
                    // with no label.
                    moneyTypeStr = "금   액 : ";
                    strData += moneyTypeStr + KnUtil.formatMoney(tot_amt) + "원" + "  \n\r";

                    if (use_print_type == 3)
                    {
                        strData += "\n\r\n\r\n\r\n\r\n\r";
                    }
                    else
                    {
                        strData += "\n\r \n\r";
                    }

                    strData += ObjPrint.Cut;
                }

                // As in printToSerialPort, this block appends to the order-form text, or to the
                // empty string if the order form is off.
                if (p_kitchen_use == 1)
                {
                    tot_amt = 0;

                    //첫줄
                    strData += ObjPrint.InitializePrinter;

                    strData += ObjPrint.BoldOn + boldFontSize + "주방" + normalFontSize + ObjPrint.BoldOff + "\n\r";

                    strData += "------------------------------------------\n\r";

                    strData += "고객연락처:" + "\n\r";

                    strData += "고객주소:" + "\n\r";
                    strData += "비    고: " + _table_caption + "\n\r";
                    strData += "주문메모:" + "\n\r";
                    strData += "------------------------------------------\n\r";

                    strData += "일시: " + AppCore.Instance.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss") + "\n\r";

                    strData += "------------------------------------------\n\r";

                    for (nCell = 0; nCell < _item_dt.Rows.Count; nCell++)
                    {
                        string goods_view_seq = _item_dt.Rows[nCell]["view_seq"].ToString();
                        if (goods_view_seq == "1")
                        {
                            goods_view_seq = "*할인)";
                        }
                        else if (goods_view_seq == "2")
                        {
                            goods_view_seq = "*서비스)";
                        }
                        else
                        {
                            goods_view_seq = "";
                        }
                        string product_name = goods_view_seq + _item_dt.Rows[nCell]["shop_product_name"].ToString();
                        string product_qty = KnUtil.formatMoney(KnUtil.parseInt32(_item_dt.Rows[nCell]["shop_product_qty"].ToString()));
                        int total_price = KnUtil.parseInt32(_item_dt.Rows[nCell]["shop_product_price"].ToString());
                        string product_price = KnUtil.formatMoney(total_price);

                        // name_size is widened to 34 for the kitchen layout, overwriting the
                        // order-form width of 21.
                        name_size = 34;

                        if (name_size <= KscEncoding.GetBytes(product_name).Length)
                        {
                            product_name = m_objprint.TrimStringWithLengthOfByte(product_name, name_size);
                        }

                        if (cnt_size <= KscEncoding.GetBytes(product_qty).Length)
                        {
                            product_qty = m_objprint.TrimStringWithLengthOfByte(product_qty, cnt_size);
                        }

                        // product_price is trimmed and padded here, but the kitchen line below
                        // prints only name and quantity.
                        if (sum_size <= KscEncoding.GetBytes(product_price).Length)
                        {
                            product_price = m_objprint.TrimStringWithLengthOfByte(product_price, sum_size);
                        }

                        product_name_len = name_size - KscEncoding.GetBytes(product_name).Length;
                        product_name += "".PadLeft(product_name_len);

                        product_cnt_len = cnt_size - KscEncoding.GetBytes(product_qty).Length;
                        product_qty = "".PadLeft(product_cnt_len) + product_qty;

                        product_sum_len = sum_size - KscEncoding.GetBytes(product_price).Length;
                        product_price = "".PadLeft(product_sum_len) + product_price;
                        strData += ObjPrint.BoldOn + boldFontSize + product_name + product_qty + normalFontSize + ObjPrint.BoldOff + "\n\r";

                        tot_amt += total_price;
                    }
                    strData += "------------------------------------------\n\r";

                    strData += ObjPrint.BoldOn + boldFontSize + moneyTypeStr + KnUtil.formatMoney(tot_amt) + "원" + normalFontSize + ObjPrint.BoldOff + "\n\r";
                    if (use_print_type == 3)
                    {
                        strData += "\n\r\n\r\n\r\n\r\n\r";
                    }
                    else
                    {
                        strData += "\n\r \n\r";
                    }

                    strData += ObjPrint.Cut;
                }

                // The bytes follow the same encoding path as in printToSerialPort: cp949 bytes,
                // then a dash-free hex string, then back through KnUtil.HexStringToByteArray.
                byte[] szData = KnUtil.HexStringToByteArray(BitConverter.ToString(KscEncoding.GetBytes(strData)).Replace("-", string.Empty));

                FormMain fm = AppMain.AppCore.Instance.Mainform;
                if (null != fm)
                {
                    string port = "";
                    _modelDevice = new ModelDevice();
                    if (null != _modelDevice)
                    {
                        port = _modelDevice.readConfigString("RECEIPT_PRINT", AppCore.Instance.LoginUserObj.m_login_id, "port", "");
                    }

                    if ("" == port || null == port)
                    {
                        KnDevexpressFunc.showMessage("단말기 통신설정화면에서 영수증프린터 포트를 설정해주세요.", MessageBoxIcon.Warning);
                        // A missing port returns true without sending, the same as in
                        // printToSerialPort.
                        return true;
                    }

                    fm.printRawData(port, szData, 0, szData.Length);
                }

            }
            catch (Exception ex)
            {
                // Any exception, whether from reading settings, reading rows or writing to the
                // port, is logged by its message and reported as false.
                KnLog.writeLog(ex.Message);
                return false;
            }
            return true;

        }
    }
}
