/*
 * Checks the receipt parsers end to end: each test writes a slip as Korean text, turns it into the
 * byte job a POS printer would receive, and runs it through a parser from
 * ControllerOrderInput.createParser. Parse and Print do this for every receipt, so the expected
 * values test the whole path from the configured code to the finished order. Other tests cover how
 * jobs are cut out of a byte stream, how a serial read split in two is rejoined, how printer
 * commands are stripped to text, and how ManagerOrderInputParser picks one parser for a port. The
 * parsers share AppCore's PreviousYogiyoOrder, so each Parse call clears it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Controller;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Parser;
using Xunit;
using PT = BelleNor.ShopUserPc.Parser.ParserOrderInputBase.PARSER_TYPE;

namespace ShopUserPc.Tests
{
    // V1/V2 receipt capture: a POS print job, as the controller cuts it from the port, goes through the parser
    // the configuration names (ControllerOrderInput.createParser from input_type) and parsingInputOrderRawDataPublic,
    // and comes back as the ObjOrder that is registered.
    public class ParserTests
    {
        /// <summary>
        /// Code page 949 (Korean). Print encodes every slip into it, so the parsers must decode
        /// CP949 and not UTF-8.
        /// </summary>
        private static readonly Encoding Cp949 = Encoding.GetEncoding(949);

        /// <summary>
        /// Expected phone for slips that print "010-1234-5678": the dashes are expected to be
        /// stripped.
        /// </summary>
        private const string Phone = "01012345678";
        private const string Address = "서울시 강남구 역삼동 123-4";
        private const string Road = "서울시 강남구 테헤란로 1";
        private const int Cost = 23000;

        /// <summary>
        /// Joins with a bare LF and no CR, so each slip line ends with the single 0x0A byte a
        /// printer gets.
        /// </summary>
        private static string L(params string[] _lines) => string.Join("\n", _lines);

        // one row = one PARSER_TYPE = one receipt its engine reads; expected phone / address / road address / cost / pay type
        private static object[] Row(PT _type, string _receipt, int _pay, string _phone = Phone, string _address = Address, string _road = null, int _cost = Cost)
            => new object[] { _type, _receipt, _phone, _address, _road, _cost, _pay };

        // 배민 고객용 전표 (ParsingEngineCommonBaemin)
        private static string BaeminCustomerSlip(string _paid) => L(
            "[고객용]",
            "사전결제 여부: " + _paid,
            "배달주소 : " + Address,
            "(도로명) " + Road,
            "연락처 : 050-1234-5678 (안심번호)",
            "요청사항",
            "배달 요청사항 : 문 앞에 놔주세요",
            "--------------------",
            "합계 : 23,000원",
            "주문일시 : 2024-03-05(화) 14:30",
            "주문번호 : B1234");

        // 요기요 전표 (ParsingEngineCommonYogiyo, "[lf]" lines)
        private static string YogiyoSlip(string _pay_way) => L(
            "요기요 주문서",
            "결제 방법: " + _pay_way,
            "",
            "요청 사항: 문 앞에 놔주세요",
            "--------------------------------",
            "",
            "배달 주소: (도로명) " + Road,
            "(지번) " + Address,
            "--------------------------------",
            "연락처: 050-1234-5678",
            "--------------------------------",
            "합계: 23,000원",
            "주문 번호: Y0012",
            "주문 일자: 2024-03-05 14:30");

        // 포스마스터 / 퍼스트데이터 "배달(" 전표: GS ! 로 큰 글자 주소·전화, 두 번째 구분선 뒤 결제수단과 금액
        private static readonly string LargePrintSlip = L(
            "배달(신규)",
            "\u001D!\u0011" + Address,
            "\u001D!\u0011010-1234-5678",
            "--------------------",
            "후라이드 1",
            "--------------------",
            "카    드        23,000");

        /// <summary>
        /// Most rows use the default phone and address. Where a row overrides them, its slip prints
        /// a different form: 050 numbers come back as digits only ("05012345678"), except the
        /// Yogiyo-style rows, which keep the dashes. The address for WAWACALL includes the unit
        /// from the next line.
        /// </summary>
        public static IEnumerable<object[]> Receipts => new[]
        {
            Row(PT.ANGELPOS, L("배달전표", "=========================================", Address, "TEL): 010-1234-5678", "소    계: 23,000", "주문일시: 2024-03-05 14:30"), 1),
            Row(PT.BAEDALLOVE_ALL, L("주    소: " + Address, "전    화: 010-1234-5678", "주문일시: 2024-03-05 14:30", "결제방법: 만나서 카드", "합계금액: 23,000원", "특이사항: 문 앞"), 1),
            Row(PT.BAEDALLOVE_EXCEPT_BAEMIN, YogiyoSlip("현장 카드결제"), 1, "050-1234-5678", _road: Road),
            Row(PT.BAEMIN, L("배달 주문전표", "결제방식: 만나서 카드결제", "배달주소:", Address, Road, "연락처:", "050-1234-5678", "요청사항: 배달: 문 앞",
                "--------------------", "합계(2개) 23,000원", "주문번호: B1234"), 1, "05012345678", _road: Road),
            Row(PT.BANANAPOS, L("★배달전표", "2024-03-05 14:30 NO:0012", "◐ 010-1234-5678", "◐ " + Address + " (테헤란로 1)", "======================",
                "합계금액: 23,000", "\u0010만나서 카드결제"), 1, _road: "테헤란로 1"),
            Row(PT.BURGERKING, L("[주문영수증]", "주문시간 : 2024-03-05 14:30", "고객 배달지 주소", Address, "", "고객 전화번호", "010-1234-5678", "결제수단 : 신용카드",
                "고객요청", "문 앞", "", "결제금액 23,000"), 1),
            Row(PT.CUBEPOS, L("계 산 서", "최종시간 : 2024-03-05 14:30", "결제예정수단: 카드", "합계금액 : 23,000", "수신번호 : 010-1234-5678 고객명 : 홍길동",
                "주소 : " + Address, "특기사항 : 문 앞"), 1),
            Row(PT.DELGEN, "배 달 전 표  No:20240305001"
                + "\u001Bd\u0001     03-05 14:30:00\u001B!\u0000"
                + "\u001Bd\u0001☎ 010-1234-5678"
                + "\u001Bd\u0001" + Address + "\u001B!\u0000"
                + "\u001Bd\u0001\u0010문 앞에 놔주세요\u001B!\u0000"
                + "\u001Bd\u0001합 계: 23,000원", 0),
            Row(PT.DOMINOPIZZA, BaeminCustomerSlip("X (만나서 카드)"), 1, "05012345678", _road: Road),
            Row(PT.DONBERSHU, BaeminCustomerSlip("O"), 2, "05012345678", _road: Road),
            Row(PT.EASYPOS, L("[ 배달영수증 ]", "만나서 카드결제", "", "----------------------------", "받을금액: 23,000", "-고객 POINT", "0 P", Address, "",
                "010-1234-5678", "주문자: 2024-03-05 14:30"), 1),
            Row(PT.EDIYA_POPS, L("이디야커피 배달주문", "청구금액: 23,000", "결제 여부 : 만나서 카드", "전화 번호 : 050-1234-5678(안심)", "도로명 주소 : " + Road,
                "지번 주소 : " + Address, "주문메시지 : 문 앞", "━━━━━━━━━━━━"), 1, "05012345678", _road: Road),
            Row(PT.FIRSTDATA_ALL, LargePrintSlip, 1),
            Row(PT.FIRSTDATA_EXCEPT_BAEMIN, L("배달전표", "전화번호 : 050-1234-5678", "주    소 : " + Address, "===================", "합 계  금 액     23,000",
                "결제 : 선    불"), 2, "05012345678"),
            Row(PT.FOODCAFE, L("< 고 객 주 문 서 >(배달)", "Sub Total: 23,000", " 판매일시 : 2024-03-05 - 14:30", "전화번호 : 010-1234-5678", Address,
                "참고 : 문 앞", "결제 : 카드"), 1),
            Row(PT.FOODTECH, L("발신전화: 010-1234-5678", "배달주소: " + Address, "예상결제: 카드", "주문메모: 문 앞", "주문번호: 1234", "거래일시: 2024-03-05 14:30",
                "합계: 23,000"), 1),
            Row(PT.FOODTECH, L("발신전화: 010-1234-5678", "배달주소: " + Address, "주문메모: 문 앞", "예상결제: 카드", "주문번호: 1234", "합계: 23,000",
                "거래일시: 2024-03-05 14:30"), 1),                                        // memo before payment, total before time
            Row(PT.FUMPOS, L("[영 수 증]", "주문일시 : 2024-03-05 14:30", "고객전화 : 010-1234-5678", "배달주소 : " + Address, "선결제액 : 23,000", "[ 메 모 ] 문 앞"), 1),
            Row(PT.FUSECRM, L("[ 주 문 내 역 ]", "주 문 일: 2024-03-05 - 14:30", "연락처: 010-1234-5678", "배달지주소: " + Address, "합    계: 23,000",
                "------------", "후불(카드)", "", "메모: 문 앞"), 1),
            Row(PT.GALDETIX, L("주문구분 : 배달", "주문NO : 0012", "@메 뉴 명", "합계금액 : 23,000", "특기사항 : 만나서 카드결제", "----------------",
                "연락처 : 010-1234-5678", "지번주소 : " + Address, "도로명주소 : " + Road, "----------------"), 1, _road: Road),
            Row(PT.HOLLYSCOFFEE, L("주문  채널 : 요기요", "고객 주소", "--------", Address, "고객연락처 : 010-1234-5678", "판매  일시 : 2024-03-05 14:30",
                "주문  메모 : ", "문 앞", "총      금액   23,000"), 2),
            Row(PT.HUDADAQ, L("영수증", "[주문일시:] 2024-03-05 14:30", "합계금액 23,000", "주    소: " + Address, "전    화: 010-1234-5678", "특이사항: 문 앞"), 1),
            Row(PT.JALRATO, L("주문번호 : 0012", "연 락 처 : 010-1234-5678", "주 소 지 : " + Address, "-------------------", "라이더님 요청사항: 문 앞",
                "----------------", "합계금액 23,000", "결제: 카드"), 1),
            Row(PT.JALRATO_BR, L("주문번호 : 0012", "연 락 처 : 010-1234-5678", "주 소 지 : " + Address, "-------------------", "라이더님 요청사항: 문 앞",
                "----------------", "합계금액 23,000", "결제: 카드"), 1),
            Row(PT.JALRATO_BR, L("주문번호 : 0012", "연 락 처 : 010-1234-5678", "주 소 지 : " + Address, "-------------------",
                "라이더님 요청사항: 현금 없음, 문 앞", "----------------", "합계금액 23,000", "결제: 카드"), 1),   // 현금 in the memo
            Row(PT.KAKAOTALK, L("영수증", "받은금액 : 23,000", "주문시각 : 2024-03-05 14:30", "전화번호 : 010-1234-5678", "배달주소 : " + Address, "요청사항 : 문 앞"), 2),
            Row(PT.LOTTE_YO, L("주문일시 : 2024-03-05 14:30", "주문번호 : 0012", "결제여부 : X", "결제방법 : 만나서 카드", "전화번호 : 050-1234-5678",
                "배달주소 : " + Address, "----------------------", "요청사항 : 문 앞", "=====================", "합  계 : 23,000원"), 1, "05012345678"),
            Row(PT.MOMSTOUCH, L("배달내역서", "주문시간 : 2024-03-05 14:30", "주문메모 : 문 앞", "받을금액 23,000", "연락처 : 010-1234-5678", "배달지 : " + Address,
                "결제 요청 (카드)"), 1),
            Row(PT.MPOS, L("배달주문서", "매출합계 23,000", "매출일자: 2024-03-05 시간:14:30", "TEL : 010-1234-5678", "주소 : " + Address, "결제수단: 카드"), 1),
            Row(PT.MRPIZZA, L("[주문계산서]", "전화 : 010-1234-5678", "주    소 : " + Address, "주문사항 : 2019-40 카드 / 문 앞", "주문일시 : 2024-03-05 14:30",
                "받을금액 : 23,000"), 1),
            Row(PT.NETPOS, L("[매장명] 역삼점", "받 을  금 액 23,000", "전화번호: 010-1234-5678", "주문시각: 2024-03-05 - 14:30", "주    소: " + Address), 2),
            Row(PT.OKPOS, L("배달전표", "전화번호: 010-1234-5678", "주문시각: 2024-03-05 14:30", "주    소: " + Address, "--------------------",
                "합 계  금 액  23,000"), 1),
            Row(PT.PERFECT_ORDER, BaeminCustomerSlip("X (현금)"), 0, "05012345678", _road: Road),
            Row(PT.PLLIC, BaeminCustomerSlip("X (카드)"), 1, "05012345678", _road: Road),
            Row(PT.POPS, L("배  달", "일시 : 2024-03-05 14:30", "합계금액: 23,000", "연락처: 010-1234-5678", "주 소 : " + Address, "배달메모 : 문 앞"), 1),
            Row(PT.POSFEED, L("포스피드 배달주문서 주문번호 0012", "주문시간 : 2024-03-05 14:30", "고객연락처 : 010-1234-5678", "\u001D!\u0000" + Address,
                "\u001D!\u0000" + Road, "결제수단   카드", "총결제금액    23,000원"), 1, _road: Road),
            Row(PT.POS_MASTER, LargePrintSlip, 1),
            Row(PT.SHOPANGEL, L("배달 주문서", "\u001Ba0" + Address, "\u001Ba0" + Road, "------------------------", "\u001Ba0010-1234-5678", "합    계 : 23,000원",
                "결제방식 : 만나서 카드", "거래일시 : 2024-03-05 14:30", "일련번호 0012", "-------------------------", "문 앞에 놔주세요"), 1, _road: Road),
            Row(PT.SMILEPOS, L("배달주문(신규) - 배달자용", "주문시간 : 2024-03-05 14:30", "배달주소 : " + Address, "고객전화 : 010-1234-5678", "총 합 계 : 23,000",
                "결제방법 : 신용카드"), 1),
            Row(PT.SOLBIPOS, L("배 달 전 표", "주문시간 : 2024-03-05 14:30", "연락처 1 : 010-1234-5678", "주 소 : " + Address, "특이사항", "문 앞", "합계금액 23,000원"), 1),
            Row(PT.UPRCLOUDPOS, L("영수증", "합계  금액 : 23,000", "** 수기신용카드결제 **", "발 행 일 시 : 2024-03-05 14:30", "주소 : " + Address,
                "전화번호 : 010-1234-5678", "메모 : 문 앞"), 1),
            Row(PT.WAWACALL, L("[배달전표] 카드", "주문시간: 2024-03-05 14:30", "고객정보", "010-1234-5678", Address, "101동 202호", "금  액 : 23,000", "특이사항:", "문 앞"),
                1, _address: Address + " 101동 202호"),
            Row(PT.WHEEPARAM, BaeminCustomerSlip("O"), 2, "05012345678", _road: Road),
            Row(PT.YOGIYO, YogiyoSlip("온라인 결제완료"), 2, "050-1234-5678", _road: Road),
        };

        /// <summary>
        /// Runs once per Receipts row, each time with a fresh parser made from the row's
        /// PARSER_TYPE number.
        /// </summary>
        [Theory]
        [MemberData(nameof(Receipts))]
        public void PrintedReceiptBecomesAnOrder(PT _type, string _receipt, string _phone, string _address, string _road, int _cost, int _pay)
        {
            ObjOrder order = Parse(_type, _receipt);

            Assert.NotNull(order);
            Assert.Equal(_phone, order.arv_person_tel_num);
            // The address is compared after trimming, so spaces left around it do not fail the
            // row.
            Assert.Equal(_address, order.arv_locate_address.Trim());
            // Only rows that pass _road check the second address. Row defaults it to null.
            if (_road != null)
                Assert.Equal(_road, order.arv_locate_alternative_address.Trim());
            Assert.Equal(_cost, order.customer_cost);
            // In the rows, 2 goes with prepaid slips ("O", "온라인 결제완료", "받은금액"), 1 with card on
            // delivery, and 0 with the cash slip and the DELGEN slip.
            Assert.Equal(_pay, order.customer_pay_type_cd);
        }

        /// <summary>
        /// Each slip here is one the named parser must reject as a delivery order, so the result is
        /// null rather than a half-filled order.
        /// </summary>
        [Fact]
        public void ReceiptsThatAreNoDeliveryOrderGiveNoOrder()
        {
            Assert.Null(Parse(PT.CUBEPOS, BaeminCustomerSlip("O")));                        // another POS's slip
            // Has a delivery address and total, but is headed as a kitchen copy.
            Assert.Null(Parse(PT.FOODTECH, L("[주방용]", "배달주소: " + Address, "합계: 23,000")));
            // The delivery-slip mark is present, but the heading is a plain receipt.
            Assert.Null(Parse(PT.BANANAPOS, L("< 영 수 증 >", "★배달전표", "합계금액: 23,000")));
            Assert.Null(Parse(PT.POSFEED, L("[포장] 포스피드 주문서 주문번호 0012", "고객연락처 : 010-1234-5678")));
            Assert.Null(Parse(PT.EDIYA_POPS, L("쿠팡이츠", "청구금액: 23,000", "전화 번호 : 050-1234-5678")));
            // A direct-delivery header makes the slip a non-order, even though the phone and
            // address lines are present.
            Assert.Null(Parse(PT.JALRATO, L("[ 직접배달 ]", "연 락 처 : 010-1234-5678", "주 소 지 : " + Address)));
            Assert.Null(Parse(PT.JALRATO_BR, L("[배민1 한집배달]", "연 락 처 : 010-1234-5678", "주 소 지 : " + Address)));
            Assert.Null(Parse(PT.BAEDALLOVE_EXCEPT_BAEMIN, BaeminCustomerSlip("O")));       // the Baemin fallback is what it leaves out
            Assert.Null(Parse(PT.RECEIPT_DATA, BaeminCustomerSlip("O")));                    // placeholder: never an order
            // An empty buffer with length 0 gives null rather than an order with empty fields.
            Assert.Null(ControllerOrderInput.createParser("11").parsingInputOrderRawDataPublic(new byte[0], 0));

            // Yogiyo prints the same e-mail order twice: the repeat is dropped, the next order is not
            AppCore.Instance.PreviousYogiyoOrder = null;
            // Code 12 is the Yogiyo parser, the same code that createParser maps to YOGIYO even
            // when it is padded with spaces.
            ParserOrderInputBase yogiyo = ControllerOrderInput.createParser("12");
            byte[] job = Print(YogiyoSlip("카드"), null);
            Assert.NotNull(yogiyo.parsingInputOrderRawDataPublic(job, job.Length));
            // The same bytes a second time count as the reprint and give null. The guard lives in
            // AppCore, not in the parser object.
            Assert.Null(yogiyo.parsingInputOrderRawDataPublic(job, job.Length));
            byte[] other = Print(YogiyoSlip("카드").Replace("050-1234-5678", "050-9999-0000"), null);
            // A job that differs only in its phone number is a new order, so the guard does not
            // drop every Yogiyo job after the first.
            Assert.Equal("050-9999-0000", yogiyo.parsingInputOrderRawDataPublic(other, other.Length).arv_person_tel_num);
        }

        /// <summary>
        /// findInputDataFrame reports the frame through start and len. It returns true only when
        /// both the start mark and the end mark are in the given range.
        /// </summary>
        [Fact]
        public void JobsAreCutAtTheParsersStartAndEndMarks()
        {
            ParserOrderInputBase baemin = ControllerOrderInput.createParser("11");     // ESC @ … ESC i
            byte[] job = Print(BaeminCustomerSlip("O"), baemin.InputData_EOD);
            // Three stray bytes come before the job, and the start of an unfinished next job (ESC
            // @ 'A') comes after it.
            byte[] stream = Concat(new byte[] { 0x00, 0x0A, 0x20 }, job, new byte[] { 0x1B, 0x40, 0x41 });

            Assert.True(baemin.findInputDataFrame(stream, 0, stream.Length, out int start, out int len));
            // The start skips the three leading bytes, and len stops at the end mark, so the
            // trailing ESC @ A is left for the next frame.
            Assert.Equal(3, start);
            Assert.Equal(job.Length, len);
            // Two bytes short of the end, the frame is incomplete. Start still reports 0, where
            // the start mark was found.
            Assert.False(baemin.findInputDataFrame(job, 0, job.Length - 2, out start, out len));   // end not received yet
            Assert.Equal(0, start);
            Assert.False(baemin.findInputDataFrame(new byte[] { 0x41, 0x42, 0x0A }, 0, 3, out start, out len));
            Assert.Equal(-1, start);                                                                // no start mark: nothing to cut

            // no marks: the job ends when the port goes quiet, never by a frame
            ParserOrderInputBase cube = ControllerOrderInput.createParser("41");
            // CUBEPOS slips have no end mark.
            Assert.Null(cube.InputData_EOD);
            // Even a whole printed job yields no frame, so this parser depends on the port going
            // quiet.
            Assert.False(cube.findInputDataFrame(job, 0, job.Length, out start, out len));

            // start mark = end mark (Posfeed, ESC @): the job stops in front of the next job's ESC @
            ParserOrderInputBase posfeed = ControllerOrderInput.createParser("37");
            // Print with a null end mark ends each copy with the GS V cut.
            byte[] first = Print(L("포스피드 배달주문서 주문번호 0012", "고객연락처 : 010-1234-5678"), null);
            byte[] two = Concat(first, first);
            Assert.True(posfeed.findInputDataFrame(two, 0, two.Length, out start, out len));
            Assert.Equal(0, start);
            // The frame is exactly the first copy, cut included. The second copy's ESC @ both ends
            // it and starts the next job.
            Assert.Equal(first.Length, len);
        }

        [Fact]
        public void JobSplitOverTwoReadsIsParsedOnceWhole()
        {
            // the serial reader (SerialPortOrderInput) as ControllerOrderInput wires it: the parser's frame finder cuts the jobs
            ParserOrderInputBase baemin = ControllerOrderInput.createParser("11");
            // The port is only constructed here, not opened. Bytes are fed in directly through
            // onReceived below.
            var port = new SerialPortOrderInput("COM_TEST", 9600, "");
            // Adapts the parser's frame finder to the port's delegate, always searching from
            // offset 0 of the port's buffer.
            port.addFrameFinder((byte[] _buf, int _len, out int _start, out int _flen) => baemin.findInputDataFrame(_buf, 0, _len, out _start, out _flen));
            var jobs = new List<byte[]>();
            // Keeps only the first _len bytes of each delivered buffer, so each stored job is
            // exactly what was reported.
            port.JobReceived += (_sender, _buf, _len) => jobs.Add(_buf.Take(_len).ToArray());
            // onReceived is private, so reflection calls it as the port's read handler would.
            MethodInfo received = typeof(SerialPortOrderInput).GetMethod("onReceived", BindingFlags.NonPublic | BindingFlags.Instance);

            byte[] job = Print(BaeminCustomerSlip("O"), baemin.InputData_EOD);
            // Integer division. For example, a 101-byte job sends 50 bytes first and 51 bytes
            // second.
            int half = job.Length / 2;
            received.Invoke(port, new object[] { job.Take(half).ToArray(), half });
            // The first half holds no end mark, so nothing is delivered yet and the bytes must be
            // held over.
            Assert.Empty(jobs);
            // The start of the next job arrives in the same read as the end of this one.
            byte[] rest = Concat(job.Skip(half).ToArray(), new byte[] { 0x1B, 0x40 });   // the next job starts in the same read
            received.Invoke(port, new object[] { rest, rest.Length });

            byte[] whole = Assert.Single(jobs);
            // One job equal to the printed bytes: both reads were joined, and the trailing ESC @
            // stayed out of it.
            Assert.Equal(job, whole);
            ObjOrder order = baemin.parsingInputOrderRawDataPublic(whole, whole.Length);
            Assert.Equal("05012345678", order.arv_person_tel_num);
            Assert.Equal(Cost, order.customer_cost);
        }

        /// <summary>
        /// convertRawDataToText gives text with commands and their arguments removed and line ends
        /// written as "[lf]". convertRawDataToRawText decodes everything, commands included.
        /// </summary>
        [Fact]
        public void PrinterBytesBecomeLinesWithoutCommands()
        {
            byte[] raw = Concat(
                new byte[] { 0x1B, 0x40, 0x1B, 0x21, 0x38 }, Cp949.GetBytes("배달"),   // ESC @, ESC ! '8'
                new byte[] { 0x1D, 0x21, 0x11 }, Cp949.GetBytes("똠방"),              // GS ! n; 똠 is CP949-only (not EUC-KR)
                new byte[] { 0x0D, 0x0A, 0x1B, 0x61, 0x31 }, Cp949.GetBytes("합계\t23,000원"), // CR LF, ESC a '1', tab
                new byte[] { 0x1B, 0x64, 0x03 },                                        // ESC d 3 ends the line
                new byte[] { 0x1B, 0x2A, 0x00, 0x02, 0x00, 0x41, 0x42 },               // ESC * bit image, 2 data bytes "AB"
                new byte[] { 0x1D, 0x6B, 0x04 }, Encoding.ASCII.GetBytes("12345"), new byte[] { 0x00 }, // GS k barcode
                Cp949.GetBytes("끝"), new byte[] { 0x0A, 0x0A, 0x1D, 0x56, 0x42, 0x00 });

            // Traced: "배달" and "똠방" join because GS ! adds no break. CR LF becomes one [lf], the
            // tab becomes a space, and ESC d 3 gives an [lf]. The image bytes "AB", the barcode
            // digits up to NUL and the final cut leave nothing. The two LFs give [lf][lf].
            Assert.Equal("배달똠방[lf]합계 23,000원[lf]끝[lf][lf]", ParserOrderInputBase.convertRawDataToText(raw, 0, raw.Length));
            string raw_text = ParserOrderInputBase.convertRawDataToRawText(raw, 0, raw.Length);
            Assert.StartsWith("\u001B@\u001B!8배달\u001D!\u0011똠방\r\n", raw_text);
            // Three '\n' characters: the one from CR LF and the two final LFs. ESC d adds none in
            // the raw text.
            Assert.Equal(3, raw_text.Split('\n').Length - 1);
        }

        /// <summary>
        /// GetParser picks from the parsers registered for one port by looking at the job's bytes.
        /// The cases below show the fallbacks when no slip mark decides.
        /// </summary>
        [Fact]
        public void PortWithSeveralParsersPicksOneByTheSlipsMarks()
        {
            var manager = new ManagerOrderInputParser();
            // COM3 gets four parsers, in the order 12, 11, 41, 13, each keyed by its own
            // ParserType. The order matters for the "first" fallbacks below.
            foreach (string code in new[] { "12", "11", "41", "13" })
                manager.AddParser("COM3", ControllerOrderInput.createParser(code).ParserType, ControllerOrderInput.createParser(code));
            manager.AddParser("COM4", PT.BAEMIN, ControllerOrderInput.createParser("11"));
            manager.AddParser("COM5", PT.YOGIYO, ControllerOrderInput.createParser("12"));
            manager.AddParser("COM5", PT.BAEMIN, ControllerOrderInput.createParser("11"));

            // A raw job given to GetParser directly: a 0x01 follows ESC @, and NUL bytes split the
            // first title's syllables, before the ordinary Yogiyo slip.
            byte[] yogiyo = Concat(new byte[] { 0x1B, 0x40, 0x01 }, Cp949.GetBytes("요"), new byte[] { 0 }, Cp949.GetBytes("기"), new byte[] { 0 },
                Cp949.GetBytes("요 주문서\n" + YogiyoSlip("카드")));
            Assert.Equal(PT.BAEMIN, Pick(manager, "COM3", L("배달 주문전표", "연락처:")));
            Assert.Equal(PT.BAEMIN, Pick(manager, "COM3", L("[고객용]", "고객안심센터(1600-9880)")));
            Assert.Equal(PT.YOGIYO, manager.GetParser("COM3", yogiyo, yogiyo.Length).ParserType);
            Assert.Equal(PT.WHEEPARAM, Pick(manager, "COM3", "[휘파람]주문이 접수되었습니다."));
            Assert.Equal(PT.CUBEPOS, Pick(manager, "COM3", L("계 산 서", "합계금액 : 23,000")));      // neither app: the POS parser
            // Only 4 bytes (two CP949 syllables of 2 bytes each), which is too short to identify,
            // so the first parser added to COM3 is used.
            Assert.Equal(PT.YOGIYO, manager.GetParser("COM3", Cp949.GetBytes("짧은"), 4).ParserType); // too short to tell: the first
            Assert.Equal(PT.YOGIYO, Pick(manager, "COM5", L("계 산 서", "합계금액 : 23,000")));      // only apps on the port: the first
            Assert.Equal(PT.BAEMIN, Pick(manager, "COM4", L("계 산 서", "합계금액 : 23,000")));      // one parser takes everything
            // A port with no parsers gives null rather than a default.
            Assert.Null(manager.GetParser("COM9", yogiyo, yogiyo.Length));
        }

        [Fact]
        public void EveryParserTypeIsListedNamedAndCreated()
        {
            List<PT> listed = ParserOrderInputBase.ParserTypeAsList.ToList();
            // ParserTypeAsList must hold every enum value, in ascending numeric order.
            Assert.Equal(Enum.GetValues(typeof(PT)).Cast<PT>().OrderBy(t => (int)t), listed);
            // Pins the count, so an added PARSER_TYPE must also be handled by createParser and
            // given a name.
            Assert.Equal(43, listed.Count);
            foreach (PT type in listed)
            {
                // The configured input_type is the enum's number as text, so each value must
                // round-trip to a parser of the same type.
                ParserOrderInputBase parser = ControllerOrderInput.createParser(((int)type).ToString());
                Assert.NotNull(parser);
                Assert.Equal(type, parser.ParserType);
                Assert.False(string.IsNullOrWhiteSpace(ParserOrderInputBase.GetParserTypeName(type)));
            }
            // No two types may share a display name.
            Assert.Equal(listed.Count, listed.Select(ParserOrderInputBase.GetParserTypeName).Distinct().Count());
            Assert.Equal("배달의민족", ParserOrderInputBase.GetParserTypeName(PT.BAEMIN));
            Assert.Equal("요기요", ParserOrderInputBase.GetParserTypeName(PT.YOGIYO));
            // A value with no name falls back to its number as text.
            Assert.Equal("99", ParserOrderInputBase.GetParserTypeName((PT)99));

            // Surrounding spaces are trimmed. Empty, non-numeric or unknown codes give null, not
            // an exception.
            Assert.Equal(PT.YOGIYO, ControllerOrderInput.createParser(" 12 ").ParserType);
            Assert.Null(ControllerOrderInput.createParser(""));
            Assert.Null(ControllerOrderInput.createParser("abc"));
            Assert.Null(ControllerOrderInput.createParser("99"));
        }

        /// <summary>The receipt as a POS prints it (CP949 between ESC @ … and the cut / the parser's end mark), through the parser the port is set to.</summary>
        private static ObjOrder Parse(PT _type, string _receipt)
        {
            AppCore.Instance.PreviousYogiyoOrder = null;   // the Yogiyo repeat guard remembers the last order across parsers
            // The parser is built from the type's number as text, the same way the configured
            // input_type reaches createParser.
            ParserOrderInputBase parser = ControllerOrderInput.createParser(((int)_type).ToString());
            byte[] eod = parser.InputData_EOD;
            // The parser's own end mark is used only when it differs from its start mark. An end
            // mark equal to ESC @ would read as the start of a second job, so such parsers get the
            // GS V cut instead, as a parser without an end mark does.
            byte[] job = Print(_receipt, eod != null && !eod.SequenceEqual(parser.InputData_SOD ?? new byte[0]) ? eod : null);
            return parser.parsingInputOrderRawDataPublic(job, job.Length);
        }

        private static byte[] Print(string _text, byte[] _eod)
        {
            // The job starts with ESC @ and ESC a 1, then the CP949 text and three line feeds. It
            // ends with the end mark, or with GS V 'B' 0 (feed and cut) when _eod is null.
            return Concat(new byte[] { 0x1B, 0x40, 0x1B, 0x61, 0x01 }, Cp949.GetBytes(_text), new byte[] { 0x0A, 0x0A, 0x0A },
                _eod ?? new byte[] { 0x1D, 0x56, 0x42, 0x00 });
        }

        private static PT Pick(ManagerOrderInputParser _manager, string _port, string _text)
        {
            // Always ends with the cut, so no parser's end mark can decide the pick.
            byte[] job = Print(_text, null);
            return _manager.GetParser(_port, job, job.Length).ParserType;
        }

        /// <summary>
        /// Joins the parts in order into one new array. An empty part adds nothing.
        /// </summary>
        private static byte[] Concat(params byte[][] _parts) => _parts.SelectMany(p => p).ToArray();
    }
}
