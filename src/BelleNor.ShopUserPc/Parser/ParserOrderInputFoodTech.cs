/*
 * Sorts received order text into one of three ParsingEngineFoodTech variants, using "FT-" as the
 * order-number prefix. Slip kinds that must not be turned into orders are rejected before any
 * engine is chosen. The start and end markers are built from escape-character strings through
 * Encoding.Default, so their byte values follow the system code page.
 */
using System;
using System.Text;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
  public class ParserOrderInputFoodTech : ParserOrderInputBase
  {
    public ParserOrderInputFoodTech() : base()
    {

    }
    /// <summary>
    /// 파서 타입
    /// </summary>
    public override PARSER_TYPE ParserType
    {
      get
      {
        return PARSER_TYPE.FOODTECH;
      }
    }
    /// <summary>
    /// 데이터 시작부분 전달되는 값
    /// </summary>
    public override byte[] InputData_SOD
    {
      get
      {
        return System.Text.Encoding.Default.GetBytes("\x1b");
      }
    }
    /// <summary>
    /// 데이터 끝부분 전달되는 값
    /// </summary>
    public override byte[] InputData_EOD
    {
      get
      {
        return System.Text.Encoding.Default.GetBytes("\x1bi");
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
        return "FT-";
      }
    }
    /// <summary>
    /// Checks run in this order: rejection headers, then "수 신 전 화" or "확 인 전 화" for Type_02, then
    /// any "TEL" for Type_03, with Type_01 as the fallback. For example, a text containing both
    /// "TEL" and "확 인 전 화" goes to Type_02. A false result from routing alone comes only from null
    /// input or a rejection header.
    /// </summary>
    public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
    {
      // 예외구문이면 실패처리하여 원본 데이터를 DB 에 저장되도록한다.
      if (_recv_data_string == null
        || _recv_data_string.IndexOf("[온라인수신전표") > -1
        || _recv_data_string.IndexOf("[영  수  증") > -1
        || _recv_data_string.IndexOf("[주방용") > -1
        || _recv_data_string.IndexOf("[포장 주문서") > -1
        )
      {
        return false;
      }

      if (_recv_data_string.IndexOf("수 신 전 화") > -1 || _recv_data_string.IndexOf("확 인 전 화") > -1)
      {
        return new ParsingEngineFoodTech_Type_02().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
      }
      else if (_recv_data_string.IndexOf("TEL") > -1)
      {
        return new ParsingEngineFoodTech_Type_03().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
      }
      return new ParsingEngineFoodTech_Type_01().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
    }
  }
}
