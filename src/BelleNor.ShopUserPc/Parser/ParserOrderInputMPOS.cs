/*
 * Passes every non-null order text to ParsingEngineMPOS with the "MP-" order-number prefix and
 * returns that engine's result. The raw-byte step goes to the base class, and no start or end
 * marker bytes are declared.
 */
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
  internal class ParserOrderInputMPOS : ParserOrderInputBase
  {
    public ParserOrderInputMPOS() : base()
    {

    }
    /// <summary>
    /// 파서 타입
    /// </summary>
    public override PARSER_TYPE ParserType
    {
      get
      {
        return PARSER_TYPE.MPOS;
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
        return "MP-";
      }
    }

    /// <summary>
    /// Null input returns false at once. Otherwise a new ParsingEngineMPOS is created on each call
    /// and fills _des_obj by ref.
    /// </summary>
    public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
    {
      if (_recv_data_string == null)
        return false;
      return new ParsingEngineMPOS().procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
    }
  }
}
