/*
 * Parses order text whose lines are separated by the literal token "[lf]" rather than by newline
 * characters, and accepts only text that contains "배달전표". It reads the address, phone, subtotal
 * and order time in that order, sharing one _line_offset. Except for the address, each value is
 * the text directly after its keyword, and the keyword already ends with a colon. The payment type
 * is fixed to 1, the remaining fields are cleared, and any exception is logged and returned as
 * false.
 */
using System;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
  // AngelPos 파서
  class ParsingEngineAngelPos : ParsingEngineBase
  {
    public override bool procParsing(string _recv_data_string, string _order_num_head, ref ObjOrder _des_obj)
    {
      try
      {
        // Text without "배달전표" is refused before _des_obj is modified.
        if (_recv_data_string.IndexOf("배달전표") == -1)
          return false;

        // set delivery order object
        string[] _recv_data = _recv_data_string.Split(new string[] { "[lf]" }, StringSplitOptions.None);
        int _line_offset = 0;
        _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
        // 주소
        if (setParsingValue_start_line("=========================================", _recv_data, ref _line_offset))
        {
          _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_recv_data, "=========================================", ref _line_offset);
        }
        // TEL) [0]
        if (setParsingValue_start_line("TEL):", _recv_data, ref _line_offset))
        {
          _des_obj.arv_person_tel_num = getParsingValue_call_num(_recv_data, "TEL):", ref _line_offset);
        }
        // 소    계 [0]
        if (setParsingValue_start_line("소    계:", _recv_data, ref _line_offset))
        {
          // The keyword must match exactly, including the four spaces inside "소    계:".
          _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "소    계:", ref _line_offset);
        }
        // 주문일시 [0]
        if (setParsingValue_start_line("주문일시:", _recv_data, ref _line_offset))
        {
          // call_datetime is assigned only when a "주문일시:" line is found. Otherwise it keeps
          // whatever value _des_obj already had.
          _des_obj.call_datetime = getParsingValue_call_datetime(_recv_data, "주문일시:", ref _line_offset);
        }

        // The payment type is always 1, whatever the slip says.
        _des_obj.customer_pay_type_cd = 1;
        _des_obj.customer_pay_type_memo = "";
        _des_obj.arv_locate_memo = "";
        // 상태 : 0 : 치킨집에 전송, 1 : 픽업중, 2 : 배달중, 3 : 완료, 4 : 주문취소
        _des_obj.state_cd = 0;
        // 일자 : 주문 접수일시는 항상 갖고 있음
        _des_obj.date_1 = DateTime.MinValue;
        _des_obj.date_2 = DateTime.MinValue;
        _des_obj.date_3 = DateTime.MinValue;
        _des_obj.date_4 = DateTime.MinValue;
        _des_obj.date_5 = DateTime.MinValue;
        _des_obj.date_6 = DateTime.MinValue;
        _des_obj.date_7 = DateTime.MinValue;

        _des_obj.shop_name = "";
        _des_obj.shop_request_time = 0;		// 가게통보시각(희망일시) - 초 단위
        _des_obj.shop_request_option = 0;		// 가게측 옵션
        _des_obj.shop_cost = 0;			// 가게 수수료(음수표시는 서버에서 계산함)
        _des_obj.customer_name = "";
        _des_obj.customer_additional_cost = 0;		// 고객 추가요금
        _des_obj.customer_additional_cost_memo = "";	// 고객 추가요금 사유
        _des_obj.customer_request_option = 0;		// 고객측 옵션
        _des_obj.customer_request_time = 0; // 고객요청시간(업체도달 희망일시) - 초 단위
        _des_obj.arv_locate_name = "";
        _des_obj.arv_person_memo = "";
      }
      catch (Exception ex)
      {
        // write log
        Snc.PcLibrary.KnLog.writeLog(ex.Message);
        return false;
      }
      return true;
    }

    // 콜일시 파싱 [0]
    private DateTime getParsingValue_call_datetime(string[] _recv_data, string _keyword, ref int _line_offset)
    {
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_keyword);
        if (_index_offset != -1)
        {
          // Unlike colon-based parsers, the value starts right after the keyword, because the
          // keyword includes its colon.
          _index_offset += _keyword.Length;
          int _string_length = _current_string.Length;
          if (_index_offset > -1)
          {
            _line_offset = i + 1;
            string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim();
            DateTime _result_info = DateTime.MinValue;
            // Parsing uses the current culture and AssumeLocal, and a failed parse or a missing
            // line yields AppCore.Instance.LocalDateTime.
            if (!DateTime.TryParse(_search_value, null, System.Globalization.DateTimeStyles.AssumeLocal, out _result_info))
            {
              return AppCore.Instance.LocalDateTime;
            }
            return _result_info;
          }
        }
      }
      return AppCore.Instance.LocalDateTime;
    }


    // 전화번호 [0]
    private string getParsingValue_call_num(string[] _recv_data, string _keyword, ref int _line_offset)
    {
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_keyword);
        if (_index_offset != -1)
        {
          _index_offset += _keyword.Length;
          int _string_length = _current_string.Length;
          if (_index_offset > -1)
          {
            _line_offset = i + 1;
            // Hyphens are removed before KnUtil.getDigitString extracts the number.
            return Lanlabex.Utility.KnUtil.getDigitString(_current_string.Substring(_index_offset, _string_length - _index_offset).Trim().Replace("-", ""));
          }
        }
      }
      return "";
    }

    // 도착지
    private string getParsingValue_arv_locate_address(string[] _recv_data, string _keyword, ref int _line_offset)
    {
      string _search_value = "";
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_keyword);
        if (_index_offset != -1)
        {
          // For each line containing the keyword, the next line is taken. If that line is empty,
          // the search moves on to a later keyword line.
          _search_value = _recv_data[i + 1];
          if (_search_value != "")
          {
            // The offset is set to the address line, not past it, so the phone search begins on
            // the address line itself.
            _line_offset = i + 1;
            return _search_value;
          }
        }
      }
      return "";
    }

    // 합계 및 결제금액 파싱
    private int getParsingValue_customer_cost(string[] _recv_data, string _keyword, ref int _line_offset)
    {
      // This getter never updates _line_offset, so the order-time search starts from wherever the
      // offset was left before the subtotal lookup.
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_keyword);
        if (_index_offset != -1)
        {
          _index_offset += _keyword.Length;
          int _string_length = _current_string.Length;
          // For example, "소    계:  18,000" passes "18,000" to KnUtil.formatInt32FromMoneyFormat.
          // When no line matches, the result is 0.
          if (_index_offset > -1)
            return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(_current_string.Substring(_index_offset, _string_length - _index_offset).Trim());
        }
      }
      return 0;
    }

    // 요청사항 [0]
    private string getParsingValue_shop_request_memo(string[] _recv_data, string _keyword, ref int _line_offset)
    {
      // Returns the trimmed text after the keyword on the first matching line and moves the offset
      // past it, or returns "" when no line matches.
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_keyword);
        if (_index_offset != -1)
        {
          _index_offset += _keyword.Length;
          int _string_length = _current_string.Length;
          if (_index_offset > -1)
          {
            _line_offset = i + 1;
            return _current_string.Substring(_index_offset, _string_length - _index_offset).Trim();
          }
        }
      }
      return "";
    }
  }
}
