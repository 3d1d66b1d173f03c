/*
 * Turns line-oriented order text made of labelled "key : value" lines into an ObjOrder, prefixing
 * the order number with "LY-". parsingOrderInputString splits the text on "\n" and walks it with
 * one shared _line_offset. Each private getter scans forward from that offset for its label, takes
 * the text after the first colon on that line, and moves the offset on when it matches. Labels are
 * therefore read in the order the method requests them. Fields the text does not carry are set to
 * empty strings, zeros or DateTime.MinValue, and any exception is logged and reported as false.
 */
using System;
using System.Text;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
  internal class ParserOrderInputLotteYo : ParserOrderInputBase
  {
    public ParserOrderInputLotteYo() : base()
    {

    }
    /// <summary>
    /// 파서 타입
    /// </summary>
    public override PARSER_TYPE ParserType
    {
      get
      {
        return PARSER_TYPE.LOTTE_YO;
      }
    }
    /// <summary>
    /// 데이터 시작부분 전달되는 값
    /// </summary>
    public override byte[] InputData_SOD
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// 데이터 끝부분 전달되는 값
    /// </summary>
    public override byte[] InputData_EOD
    {
      get
      {
        return null;
      }
    }

    // 입력된 주문원본 데이터에서 주문정보를 파싱하여 주문객체를 반환한다.
    protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
    {
      return base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
    }
    public override string OrderNumHeadText
    {
      get
      {
        return "LY-";
      }
    }
    /// <summary>
    /// Each getter starts at the shared offset and only moves it forward on a match. A label that
    /// appears above the last matched line is therefore not found, and the field falls back to that
    /// getter's default.
    /// </summary>
    public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
    {
      try
      {
        // set delivery order object
        string[] _recv_data = _recv_data_string.Split(new string[] { "\n" }, StringSplitOptions.None);
        int _line_offset = 0;
        // [ 주문일시 ]
        setParsingValue_start_line("주문일시", _recv_data, ref _line_offset);///skip
        _des_obj.call_datetime = getParsingValue_call_datetime(_recv_data, ref _line_offset);
        // The business date is derived from call_datetime, so it also follows the local-time
        // fallback when the date label is missing or unparsable.
        _des_obj.order_biz_date = Lanlabex.Utility.KnUtil.getIntDateYMD(_des_obj.call_datetime);
        // [ 주문번호 ]
        setParsingValue_start_line("주문번호", _recv_data, ref _line_offset);///skip
        _des_obj.setOrderFlagWithLinkMask(ObjOrder.ORDER_FLAG.LINK_ETC);
        // For example, a line "주문번호 : 12345" gives "LY-12345". When no such line exists, the value
        // is an empty string without the prefix.
        _des_obj.extern_data_string = getParsingValue_order_unique_number(_recv_data, ref _line_offset);

        // 결전결여부
        string _pay_string = "";
        // _pay_string stays empty when no "결제여부" line is found, which sends the flow to the
        // payment-method branch below.
        if (setParsingValue_start_line("결제여부", _recv_data, ref _line_offset))
        {
          _pay_string = getParsingValue_customer_pay_ok_string(_recv_data, ref _line_offset);
        }

        // [ 고객 결제방법 ]
        if (_pay_string != null && _pay_string.Equals("O"))//결제완료
        {
          _des_obj.customer_pay_type_cd = 2;
          _des_obj.customer_pay_type_memo = "";
        }
        else
        {
          // The method is read from a "결제방법" line when present, otherwise from a "결제유형" line.
          // Either way, a missing or unrecognised value yields code 0.
          if (setParsingValue_start_line("결제방법", _recv_data, ref _line_offset))
          {
            _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_recv_data, "결제방법", ref _line_offset);
            _des_obj.customer_pay_type_memo = "";///skip
          }
          else
          {//결제방법은 없고 결제유형만 있는 경우
            setParsingValue_start_line("결제유형", _recv_data, ref _line_offset);///skip
            _des_obj.customer_pay_type_cd = getParsingValue_customer_pay_type_cd(_recv_data, "결제유형", ref _line_offset);
            _des_obj.customer_pay_type_memo = "";///skip  
          }
        }

        // [ 비즈넘버 ]
        setParsingValue_start_line("전화번호", _recv_data, ref _line_offset);///skip
        // The phone number is taken from the first "전화번호" line after the payment lines.
        _des_obj.arv_person_tel_num = getParsingValue_call_num(_recv_data, ref _line_offset);
        // [ 주소 ]
        setParsingValue_start_line("배달주소", _recv_data, ref _line_offset);///skip

        // The address may span several lines and ends at a separator line. The alternative address
        // is always cleared.
        _des_obj.arv_locate_address = getParsingValue_arv_locate_address(_recv_data, ref _line_offset);
        _des_obj.arv_locate_alternative_address = "";
        // [ 요청사항 ] --후라이드 양념 반 반해주세요.
        if (setParsingValue_start_line("요청사항", _recv_data, ref _line_offset))
        {
          _des_obj.shop_request_memo = getParsingValue_customer_request_memo(_recv_data, "요청사항", ref _line_offset);
        }
        else
        {
          setParsingValue_start_line("요청 사항", _recv_data, ref _line_offset);///skip
          _des_obj.shop_request_memo = getParsingValue_customer_request_memo(_recv_data, "요청 사항", ref _line_offset);
        }
        _des_obj.customer_pay_type_memo = "";///skip

        // [ 합계 및 결제금액 ]
        if (setParsingValue_start_line("합  계", _recv_data, ref _line_offset))
        {
          _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "합  계", ref _line_offset);
        }
        else
        {
          setParsingValue_start_line("결제금액", _recv_data, ref _line_offset);///skip
          _des_obj.customer_cost = getParsingValue_customer_cost(_recv_data, "결제금액", ref _line_offset);
        }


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
        _des_obj.shop_request_time = 0;///skip		// 가게통보시각(희망일시) - 초 단위
        _des_obj.shop_request_option = 0;///skip		// 가게측 옵션
        _des_obj.shop_cost = 0;///skip 			// 가게 수수료(음수표시는 서버에서 계산함)
        _des_obj.customer_name = "";
        _des_obj.customer_additional_cost = 0;///skip		// 고객 추가요금
        _des_obj.customer_additional_cost_memo = "";///skip	// 고객 추가요금 사유
        _des_obj.customer_request_option = 0;///skip		// 고객측 옵션
        _des_obj.customer_request_time = 0;///skip // 고객요청시간(업체도달 희망일시) - 초 단위
        _des_obj.arv_locate_name = "";
        _des_obj.arv_person_memo = "";///skip

        // A fixed tag is stored in extern_code for every order this parser produces.
        _des_obj.extern_code = "LotteriaYogiyoParsing";///skip
      }
      catch (Exception ex)
      {
        // write log
        Snc.PcLibrary.KnLog.writeLog(ex.Message);
        // Fields already assigned before the exception stay on _des_obj, while the caller only
        // sees false.
        return false;
      }
      // Reaching this point means success even if labels were absent, in which case the fields
      // keep the getters' defaults.
      return true;
    }

    // 요기요 파싱 오더번호
    private string getParsingValue_order_unique_number(string[] _recv_data, ref int _line_offset)
    {
      // The first line at or after the offset that has "주문번호" and a colon is used. A labelled line
      // without a colon is skipped, and the search goes on.
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf("주문번호");
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              // The text after the first colon is trimmed and NUL characters are removed before
              // the "LY-" prefix is added.
              string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim().Replace("\0", "");
              return OrderNumHeadText + _search_value;
            }
          }
        }
      }
      // When nothing matches, _line_offset is left unchanged, so later getters search from the
      // same place.
      return "";
    }

    // 콜일시 파싱 [0]
    private DateTime getParsingValue_call_datetime(string[] _recv_data, ref int _line_offset)
    {
      // This uses the same label-then-colon scan as the order-number getter, keyed on "주문일시".
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf("주문일시");
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim();
              DateTime _result_info = DateTime.MinValue;
              // The value is parsed with the current culture (null provider) and AssumeLocal. An
              // unparsable value, or no matching line, gives AppCore.Instance.LocalDateTime
              // instead of an error.
              if (!DateTime.TryParse(_search_value, null, System.Globalization.DateTimeStyles.AssumeLocal, out _result_info))
              {
                return AppCore.Instance.LocalDateTime;
              }
              return _result_info;
            }
          }
        }
      }
      return AppCore.Instance.LocalDateTime;
    }

    // 전화번호
    private string getParsingValue_call_num(string[] _recv_data, ref int _line_offset)
    {
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf("전화번호");
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              // Hyphens and NUL characters are removed first, and the rest is passed through
              // KnUtil.getDigitString.
              return Lanlabex.Utility.KnUtil.getDigitString(_current_string.Substring(_index_offset, _string_length - _index_offset).Trim().Replace("-", "").Replace("\0", ""));
            }
          }

        }
      }
      return "";
    }

    // 배달주소
    private string getParsingValue_arv_locate_address(string[] _recv_data, ref int _line_offset)
    {
      // Text is collected from the "배달주소" line (the part after its colon) and from every following
      // line, up to a line of dashes or of "=" characters. The offset is then set to that
      // separator line itself, not past it, so the memo search can still see an "=" line there. If
      // the end of the text comes first, "" is returned even though text was gathered.
      bool _next_line_yn = false;
      StringBuilder _result_string_bld = new StringBuilder();
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = 0;

        int _depth1_index = _current_string.IndexOf("----------------------");
        if (_depth1_index == -1)
          _depth1_index = _current_string.IndexOf("=====================");
        if (_depth1_index > -1)
        {
          _line_offset = i;
          return _result_string_bld.ToString().Trim().Replace("\0", "");
        }

        // Listed control characters, "\r" and "\n" are removed before the label search, so the
        // label is found even when printer codes surround it.
        string _cur_parsing_string = _current_string.Replace("\x1b!", "").Replace("\x1c", "").Replace("\x1c", "").Replace("\x2", "").Replace("\n", "").Replace("\r", "");

        _index_offset = _cur_parsing_string.IndexOf("배달주소");
        if (_index_offset == -1)
        {
          _index_offset = 0;
          // Lines before the label are ignored. After the label line has been seen, every line is
          // appended from column 0.
          if (_next_line_yn == false) continue;
        }
        else
        {
          _next_line_yn = true;
          _index_offset = _cur_parsing_string.IndexOf(":");
          // A label line without a colon adds nothing, but _next_line_yn is already true, so the
          // following lines are still collected.
          if (_index_offset == -1) continue;
          _index_offset++;
        }

        int _string_length = _cur_parsing_string.Length;
        if (_index_offset > -1)
        {
          string _search_value = _cur_parsing_string.Substring(_index_offset, _string_length - _index_offset).Replace("\0", "").Replace("\t", "");
          // When a piece contains a double space, runs of spaces are collapsed to single spaces. A
          // leading space on a continuation line keeps one space between pieces, so "  A동   101호"
          // after earlier text appends " A동 101호". Pieces without a double space are joined with
          // no separator, so "A동" followed by "101호" becomes "A동101호".
          if (_search_value.IndexOf("  ") > -1)
          {
            if (_search_value[0] == ' ' && _result_string_bld.Length > 0) _result_string_bld.Append(" ");
            string[] _words = _search_value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            _search_value = string.Join(@" ", _words);
          }
          _result_string_bld.Append(_search_value);
        }
      }
      return "";
    }

    //요청사항  --후라이드 양념 반 반해주세요.
    private string getParsingValue_customer_request_memo(string[] _recv_data, string _search_key, ref int _line_offset)
    {
      // This works like the address getter but is keyed by _search_key and stops only at an "="
      // separator line, not at dashes. Continuation lines are concatenated as they are, with no
      // space handling.
      bool _next_line_yn = false;
      StringBuilder _result_string_bld = new StringBuilder();
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = 0;

        int _depth1_index = _current_string.IndexOf("=====================");
        if (_depth1_index > -1)
        {
          _line_offset = i;
          return _result_string_bld.ToString().Trim().Replace("\0", "");
        }

        string _cur_parsing_string = _current_string.Replace("\x1b!", "").Replace("\x1c", "").Replace("\x1c", "").Replace("\x2", "").Replace("\n", "").Replace("\r", "");

        _index_offset = _cur_parsing_string.IndexOf(_search_key);
        if (_index_offset == -1)
        {
          _index_offset = 0;
          if (_next_line_yn == false) continue;
        }
        else
        {
          _next_line_yn = true;
          _index_offset = _cur_parsing_string.IndexOf(":");
          if (_index_offset == -1) continue;
          _index_offset++;
        }

        int _string_length = _cur_parsing_string.Length;
        if (_index_offset > -1)
        {
          string _search_value = _cur_parsing_string.Substring(_index_offset, _string_length - _index_offset).Replace("\0", "");
          _result_string_bld.Append(_search_value);
        }
      }
      return "";
    }

    // 결제여부
    private string getParsingValue_customer_pay_ok_string(string[] _recv_data, ref int _line_offset)
    {
      // Returns the trimmed text after the colon on the first "결제여부" line, or "" when there is
      // none.
      StringBuilder _result_string_bld = new StringBuilder();
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf("결제여부");
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim();
              return _search_value;
            }
          }

        }
      }
      return "";
    }

    // 고객 결제방법
    private int getParsingValue_customer_pay_type_cd(string[] _recv_data, string _search_key, ref int _line_offset)
    {
      StringBuilder _result_string_bld = new StringBuilder();
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_search_key);
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim();
              int _result_type = 0;
              if (_search_value.IndexOf("선불") > -1)
              {
                _result_type = 2;
              }
              else if (_search_value.IndexOf("선결제") > -1)
              {
                _result_type = 2;
              }
              else if (_search_value.IndexOf("사전결제") > -1)
              {
                _result_type = 2;
              }
              else if (_search_value.IndexOf("현금") > -1)
              {
                _result_type = 0;
              }
              else if (_search_value.IndexOf("카드") > -1)
              {
                _result_type = 1;
              }
              return _result_type;
            }
          }

        }
      }
      return 0;
    }

    // 합계 및 결제금액
    private int getParsingValue_customer_cost(string[] _recv_data, string _search_key, ref int _line_offset)
    {
      // The amount is read from the first line holding _search_key and a colon.
      for (int i = _line_offset; i < _recv_data.Length; i++)
      {
        string _current_string = _recv_data[i];
        int _index_offset = _current_string.IndexOf(_search_key);
        if (_index_offset != -1)
        {
          _index_offset = _current_string.IndexOf(":");
          if (_index_offset != -1)
          {
            _index_offset++;
            int _string_length = _current_string.Length;
            if (_index_offset > -1)
            {
              _line_offset = i + 1;
              // Commas, NUL characters and "￦" are removed, and the text is then cut at its first
              // space. For example, "합  계 : 18,000 원" becomes "18000" before it is converted.
              string _search_value = _current_string.Substring(_index_offset, _string_length - _index_offset).Trim().Replace(",", "").Replace("\0", "").Replace("￦", "").Trim();
              int _inx = _search_value.IndexOf(" ");
              if (_inx > 0) _search_value = _search_value.Substring(0, _inx).Trim();
              return Lanlabex.Utility.KnUtil.formatInt32FromMoneyFormat(_search_value);
            }
          }
        }
      }
      // A missing label gives a cost of 0 and leaves the offset as it was.
      return 0;
    }


  }
}
