using Lanlabex.Utility;
using Newtonsoft.Json.Linq;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Model;
using System;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 요기요 주문서 파싱
    /// </summary>
    public class ParserOrderInputYogiyo : ParserOrderInputBase
    {
        public ParserOrderInputYogiyo() { }

        public override PARSER_TYPE ParserType => PARSER_TYPE.YOGIYO;
        public override byte[] InputData_SOD => null;       // PC에서 영수증 인쇄는 모두 이 파서에서 사용함(지번/전화번호가 내용에 포함된 인쇄용이 아니면 인쇄하지 않음
        public override byte[] InputData_EOD => null;
        protected override ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            AppCore.YogiyoOrder prev_order = AppCore.Instance.PreviousYogiyoOrder;   // 엔진(ParsingEngineCommonYogiyo)이 이번 주문을 먼저 기록하므로 그 전 값과 비교한다
            ObjOrder new_order = base.parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
            if (new_order != null && string.IsNullOrWhiteSpace(new_order.arv_person_tel_num) == false)
            {
                // A repeat is only a match on both phone and address. Any difference replaces the
                // remembered order. A blank or whitespace phone skips this check and never updates
                // the remembered order.
                if (prev_order == null || prev_order.PhoneNum != new_order.arv_person_tel_num || prev_order.Address != new_order.arv_locate_address)
                    AppCore.Instance.PreviousYogiyoOrder = new AppCore.YogiyoOrder(new_order.arv_person_tel_num, new_order.arv_locate_address);
                else
                {
                    // The order is still returned, but with an empty phone number.
                    new_order.arv_person_tel_num = "";              // 중복보내는 요기요 이메일 주문 건이면 출력하지 않는다.
                    AppCore.Instance.Mainform?.ResetYogoyoOrderTick();
                }
            }
            return new_order;
        }

        public override string OrderNumHeadText => "YO-";
        public override bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj)
        {
            // Only text with the "(지번)" marker goes to the engine. Anything else returns false and
            // leaves _des_obj untouched.
            if (_recv_data_string.IndexOf("(지번)") == -1)
                return false;           // 이멜영수증이 아니면 프린트를 하지 못하도록 한다.
            
            ParsingEngineCommonYogiyo engine = new ParsingEngineCommonYogiyo();
            return engine.procParsing(_recv_data_string, OrderNumHeadText, ref _des_obj);
        }
    }
}
