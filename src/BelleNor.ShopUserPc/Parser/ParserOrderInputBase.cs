using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Snc.PcLibrary;

using BelleNor.ShopUserPc.Object;

namespace BelleNor.ShopUserPc.Parser
{
    /// <summary>
    /// 주문 자동입력 파서 (POS / 배달앱 영수증 출력 → 주문 객체) 의 기본 클래스.
    /// 파서(front-end) 하나가 PARSER_TYPE 하나를 맡는다. 포트로 들어온 출력 데이터(ESC/POS 바이트)를
    /// 엔진이 읽는 문자열로 바꾸고, 파서의 parsingOrderInputString 을 불러 ObjOrder 를 채운다.
    /// </summary>
    public abstract class ParserOrderInputBase
    {
        /// <summary>
        /// 영수증 종류 (파서 코드). 값은 설정(ObjConfigOrderInput.input_type)과 서버의 bill_code 에 저장된다.
        /// 1x 배달앱 전표, 2x 주문 중계/관리 프로그램, 3x~4x POS, 5x 프랜차이즈 전용 POS, 6x 기타 POS, 9x 규칙 기반.
        /// </summary>
        public enum PARSER_TYPE : int
        {
            // 1x 배달앱 주문전표
            BAEMIN = 11,                        // 배달의민족
            /// <summary>
            /// These numbers are stored in settings and on the server, so never renumber or reuse
            /// one. TryParseParserType accepts only defined values.
            /// </summary>
            YOGIYO = 12,                        // 요기요
            WHEEPARAM = 13,                     // 휘파람
            KAKAOTALK = 14,                     // 카카오톡 주문하기
            LOTTE_YO = 15,                      // 롯데리아 (요기요)

            // 2x 주문 중계 / 관리 프로그램
            BAEDALLOVE_ALL = 21,                // 배달사랑 (전체)
            BAEDALLOVE_EXCEPT_BAEMIN = 22,      // 배달사랑 (배민 제외)
            SHOPANGEL = 23,                     // 엔젤소프트 매장천사
            DELGEN = 24,                        // 배달지니어스
            PERFECT_ORDER = 25,                 // 퍼펙트오더
            PLLIC = 26,                         // 플릭
            FUSECRM = 27,                       // 퓨즈 CRM
            WAWACALL = 28,                      // 와와콜

            // 3x POS
            FIRSTDATA_ALL = 31,                 // 퍼스트데이터 (전체)
            FIRSTDATA_EXCEPT_BAEMIN = 32,       // 퍼스트데이터 (배민 제외)
            POS_MASTER = 33,                    // 포스마스터
            OKPOS = 34,                         // OK POS
            EASYPOS = 35,                       // 이지포스
            BANANAPOS = 36,                     // 바나나포스
            POSFEED = 37,                       // 포스피드
            FOODTECH = 38,                      // 푸드테크
            ANGELPOS = 39,                      // 엔젤포스

            // 4x POS
            CUBEPOS = 41,                       // 큐브포스
            FUMPOS = 42,                        // FUM POS
            HUDADAQ = 43,                       // 후다닥
            MPOS = 44,                          // MPOS
            NETPOS = 45,                        // 넷포스
            POPS = 46,                          // POPs
            SMILEPOS = 47,                      // 스마일포스
            SOLBIPOS = 48,                      // 솔비포스
            UPRCLOUDPOS = 49,                   // UPR 클라우드포스

            // 5x 프랜차이즈 전용 POS
            BURGERKING = 51,                    // 버거킹
            DOMINOPIZZA = 52,                   // 도미노피자
            DONBERSHU = 53,                     // 돈버슈
            EDIYA_POPS = 54,                    // 이디야커피 (POPS)
            HOLLYSCOFFEE = 55,                  // 할리스커피
            JALRATO = 56,                       // 잘라또
            JALRATO_BR = 57,                    // 잘라또 (BR 매장)
            MOMSTOUCH = 58,                     // 맘스터치
            MRPIZZA = 59,                       // 미스터피자

            // 6x 기타 POS
            FOODCAFE = 61,                      // 푸드카페
            GALDETIX = 62,                      // 갈데틱스

            // 9x 규칙 기반 영수증
            RECEIPT_DATA = 91,                  // 영수증 규칙 (서버 패키지)
        }

        /// <summary>
        /// 파서의 엔진이 읽는 문자열 형태
        /// </summary>
        protected enum PARSING_TEXT_FORM
        {
            /// <summary>CP949 그대로 : 줄은 "\n", 프린터 명령(ESC ! , GS ! , ESC a 0 …)이 남아 있음. "\n" 으로 나누는 엔진용</summary>
            RAW_TEXT,
            /// <summary>프린터 명령 제거, 줄 끝은 "[lf]". "[lf]" 로 나누는 엔진용</summary>
            LF_MARKED_TEXT,
            /// <summary>요기요 전표("(지번)")면 LF_MARKED_TEXT, 아니면 RAW_TEXT (두 종류 엔진을 함께 쓰는 파서)</summary>
            BY_RECEIPT,
        }

        /// <summary>줄 끝 표시 (엔진이 Split 하는 문자열)</summary>
        public const string LINE_FEED_MARK = "[lf]";

        /// <summary>POS 출력 문자 인코딩 (KSC5601 / CP949)</summary>
        public static readonly Encoding ReceiptEncoding = Encoding.GetEncoding(949);

        /// <summary>
        /// One row of the type table below. A type missing from the table is left out of
        /// ParserTypeAsList, shows its enum name and is converted as LF_MARKED_TEXT.
        /// </summary>
        private sealed class ParserTypeInfo
        {
            public readonly PARSER_TYPE m_type;
            public readonly string m_name;
            public readonly PARSING_TEXT_FORM m_text_form;

            public ParserTypeInfo(PARSER_TYPE _type, string _name, PARSING_TEXT_FORM _text_form)
            {
                m_type = _type;
                m_name = _name;
                m_text_form = _text_form;
            }
        }

        // 파서 종류별 표시 이름과 엔진이 읽는 문자열 형태 (엔진의 Split 기준: "\n" → RAW, "[lf]" → LF)
        private static readonly ParserTypeInfo[] s_parser_type_info = new ParserTypeInfo[]
        {
            new ParserTypeInfo(PARSER_TYPE.BAEMIN,                   "배달의민족",              PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.YOGIYO,                   "요기요",                  PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.WHEEPARAM,                "휘파람",                  PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.KAKAOTALK,                "카카오톡 주문하기",       PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.LOTTE_YO,                 "롯데리아(요기요)",        PARSING_TEXT_FORM.RAW_TEXT),

            new ParserTypeInfo(PARSER_TYPE.BAEDALLOVE_ALL,           "배달사랑(전체)",          PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.BAEDALLOVE_EXCEPT_BAEMIN, "배달사랑(배민 제외)",     PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.SHOPANGEL,                "엔젤소프트 매장천사",     PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.DELGEN,                   "배달지니어스",            PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.PERFECT_ORDER,            "퍼펙트오더",              PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.PLLIC,                    "플릭",                    PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.FUSECRM,                  "퓨즈CRM",                 PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.WAWACALL,                 "와와콜",                  PARSING_TEXT_FORM.LF_MARKED_TEXT),

            new ParserTypeInfo(PARSER_TYPE.FIRSTDATA_ALL,            "퍼스트데이터(전체)",      PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.FIRSTDATA_EXCEPT_BAEMIN,  "퍼스트데이터(배민 제외)", PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.POS_MASTER,               "포스마스터",              PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.OKPOS,                    "OK POS",                  PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.EASYPOS,                  "이지포스",                PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.BANANAPOS,                "바나나포스",              PARSING_TEXT_FORM.BY_RECEIPT),
            new ParserTypeInfo(PARSER_TYPE.POSFEED,                  "포스피드",                PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.FOODTECH,                 "푸드테크",                PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.ANGELPOS,                 "엔젤포스",                PARSING_TEXT_FORM.LF_MARKED_TEXT),

            new ParserTypeInfo(PARSER_TYPE.CUBEPOS,                  "큐브포스",                PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.FUMPOS,                   "FUM POS",                 PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.HUDADAQ,                  "후다닥",                  PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.MPOS,                     "MPOS",                    PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.NETPOS,                   "넷포스",                  PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.POPS,                     "POPs",                    PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.SMILEPOS,                 "스마일포스",              PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.SOLBIPOS,                 "솔비포스",                PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.UPRCLOUDPOS,              "UPR 클라우드포스",        PARSING_TEXT_FORM.LF_MARKED_TEXT),

            new ParserTypeInfo(PARSER_TYPE.BURGERKING,               "버거킹",                  PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.DOMINOPIZZA,              "도미노피자",              PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.DONBERSHU,                "돈버슈",                  PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.EDIYA_POPS,               "이디야커피(POPS)",        PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.HOLLYSCOFFEE,             "할리스커피",              PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.JALRATO,                  "잘라또",                  PARSING_TEXT_FORM.RAW_TEXT),
            new ParserTypeInfo(PARSER_TYPE.JALRATO_BR,               "잘라또(BR)",              PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.MOMSTOUCH,                "맘스터치",                PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.MRPIZZA,                  "미스터피자",              PARSING_TEXT_FORM.LF_MARKED_TEXT),

            new ParserTypeInfo(PARSER_TYPE.FOODCAFE,                 "푸드카페",                PARSING_TEXT_FORM.LF_MARKED_TEXT),
            new ParserTypeInfo(PARSER_TYPE.GALDETIX,                 "갈데틱스",                PARSING_TEXT_FORM.RAW_TEXT),

            new ParserTypeInfo(PARSER_TYPE.RECEIPT_DATA,             "영수증 규칙(서버)",       PARSING_TEXT_FORM.LF_MARKED_TEXT),
        };

        // 마지막 오류 (파서가 DB 오류 로그에 남긴다)
        protected string m_last_error_text = null;
        /// <summary>
        /// Set by parsers together with m_last_error_text for the error log.
        /// </summary>
        protected string m_last_error_message = null;

        protected ParserOrderInputBase()
        {
            // none
        }

        #region 파서가 정하는 값

        /// <summary>파서 타입</summary>
        public abstract PARSER_TYPE ParserType { get; }

        /// <summary>주문 데이터 시작 표시 (없으면 null)</summary>
        public abstract byte[] InputData_SOD { get; }

        /// <summary>주문 데이터 끝 표시 (없으면 null). 주문 데이터에 포함된다.</summary>
        public abstract byte[] InputData_EOD { get; }

        /// <summary>외부 주문번호(extern_data_string) 앞에 붙는 문자열</summary>
        public abstract string OrderNumHeadText { get; }

        /// <summary>엔진이 읽는 문자열에서 주문 정보를 찾아 _des_obj 를 채운다. 주문 영수증이 아니면 false.</summary>
        public abstract bool parsingOrderInputString(string _recv_data_string, ref ObjOrder _des_obj);

        #endregion

        #region 파서 타입 목록

        /// <summary>설정 화면에 보이는 파서 타입 (번호 순)</summary>
        public static IEnumerable<PARSER_TYPE> ParserTypeAsList
        {
            get
            {
                // Sorted by number, whatever the table order, and limited to types that have a
                // table row.
                return s_parser_type_info.Select(e => e.m_type).OrderBy(e => (int)e).ToList();
            }
        }

        /// <summary>파서 타입의 표시 이름</summary>
        public static string GetParserTypeName(PARSER_TYPE _type)
        {
            ParserTypeInfo info = findParserTypeInfo(_type);
            // Falls back to the enum name, such as "BAEMIN", for a type with no table row.
            return info != null ? info.m_name : _type.ToString();
        }

        /// <summary>설정값(input_type, "11" 같은 파서 코드) → 파서 타입</summary>
        public static bool TryParseParserType(string _input_type, out PARSER_TYPE _type)
        {
            // On failure _type is still set to BAEMIN, so only the return value tells success.
            // Example: " 12 " gives YOGIYO, while "99" or "abc" gives false.
            _type = PARSER_TYPE.BAEMIN;
            int code;
            if (string.IsNullOrWhiteSpace(_input_type) || false == int.TryParse(_input_type.Trim(), out code))
            {
                return false;
            }
            // The cast accepts any int, so undefined codes are rejected first.
            if (false == Enum.IsDefined(typeof(PARSER_TYPE), code))
            {
                return false;
            }
            _type = (PARSER_TYPE)code;
            return true;
        }

        /// <summary>파서 타입에 맞는 파서 객체를 만든다</summary>
        public static ParserOrderInputBase CreateParser(PARSER_TYPE _type)
        {
            // Returns a new instance on each call; a type with no case returns null.
            switch (_type)
            {
                case PARSER_TYPE.ANGELPOS: return new ParserOrderInputAngelPos();
                case PARSER_TYPE.BAEDALLOVE_ALL: return new ParserOrderInputBaedalLoveAll();
                case PARSER_TYPE.BAEDALLOVE_EXCEPT_BAEMIN: return new ParserOrderInputBaedalLoveExceptBaemin();
                case PARSER_TYPE.BAEMIN: return new ParserOrderInputBaemin();
                case PARSER_TYPE.BANANAPOS: return new ParserOrderInputBananapos();
                case PARSER_TYPE.BURGERKING: return new ParserOrderInputBurgerKing();
                case PARSER_TYPE.CUBEPOS: return new ParserOrderInputCubePOS();
                case PARSER_TYPE.DELGEN: return new ParserOrderInputDelgen();
                case PARSER_TYPE.DOMINOPIZZA: return new ParserOrderInputDominoPizza();
                case PARSER_TYPE.DONBERSHU: return new ParserOrderInputDonbershu();
                case PARSER_TYPE.EASYPOS: return new ParserOrderInputEasyPOS();
                case PARSER_TYPE.EDIYA_POPS: return new ParserOrderInputEdiyaPops();
                case PARSER_TYPE.FIRSTDATA_ALL: return new ParserOrderInputFirstDataAll();
                case PARSER_TYPE.FIRSTDATA_EXCEPT_BAEMIN: return new ParserOrderInputFirstDataExceptBaemin();
                case PARSER_TYPE.FOODCAFE: return new ParserOrderInputFoodCafe();
                case PARSER_TYPE.FOODTECH: return new ParserOrderInputFoodTech();
                case PARSER_TYPE.FUMPOS: return new ParserOrderInputFumPOS();
                case PARSER_TYPE.FUSECRM: return new ParserOrderInputFuseCRM();
                case PARSER_TYPE.GALDETIX: return new ParserOrderInputGaldetix();
                case PARSER_TYPE.HOLLYSCOFFEE: return new ParserOrderInputHollysCoffee();
                case PARSER_TYPE.HUDADAQ: return new ParserOrderInputHudadaq();
                case PARSER_TYPE.JALRATO: return new ParserOrderInputJalrato();
                case PARSER_TYPE.JALRATO_BR: return new ParserOrderInputJalratoBR();
                case PARSER_TYPE.KAKAOTALK: return new ParserOrderInputKakaoTalk();
                case PARSER_TYPE.LOTTE_YO: return new ParserOrderInputLotteYo();
                case PARSER_TYPE.MOMSTOUCH: return new ParserOrderInputMomsTouch();
                case PARSER_TYPE.MPOS: return new ParserOrderInputMPOS();
                case PARSER_TYPE.MRPIZZA: return new ParserOrderInputMrPizza();
                case PARSER_TYPE.NETPOS: return new ParserOrderInputNetPOS();
                case PARSER_TYPE.OKPOS: return new ParserOrderInputOkPos();
                case PARSER_TYPE.PERFECT_ORDER: return new ParserOrderInputPerfectOrder();
                case PARSER_TYPE.PLLIC: return new ParserOrderInputPllic();
                case PARSER_TYPE.POPS: return new ParserOrderInputPOPs();
                case PARSER_TYPE.POSFEED: return new ParserOrderInputPosfeed();
                case PARSER_TYPE.POS_MASTER: return new ParserOrderInputPosMaster();
                case PARSER_TYPE.RECEIPT_DATA: return new ParserOrderInputReceiptData();
                case PARSER_TYPE.SHOPANGEL: return new ParserOrderInputShopAngel();
                case PARSER_TYPE.SMILEPOS: return new ParserOrderInputSmilePOS();
                case PARSER_TYPE.SOLBIPOS: return new ParserOrderInputSolbiPOS();
                case PARSER_TYPE.UPRCLOUDPOS: return new ParserOrderInputUPRcloudPOS();
                case PARSER_TYPE.WAWACALL: return new ParserOrderInputWawaCall();
                case PARSER_TYPE.WHEEPARAM: return new ParserOrderInputWheeParam();
                case PARSER_TYPE.YOGIYO: return new ParserOrderInputYogiyo();
            }
            return null;
        }

        /// <summary>
        /// Linear scan; the first row with the type wins.
        /// </summary>
        private static ParserTypeInfo findParserTypeInfo(PARSER_TYPE _type)
        {
            foreach (ParserTypeInfo info in s_parser_type_info)
            {
                if (info.m_type == _type)
                {
                    return info;
                }
            }
            return null;
        }

        #endregion

        #region 주문 데이터 구분 (SOD / EOD)

        /// <summary>
        /// 주문 데이터 시작 위치. SOD 가 없는 파서는 _offset, SOD 를 찾지 못하면 -1.
        /// </summary>
        public int findInputDataSOD(byte[] _buf, int _offset, int _len)
        {
            byte[] sod = InputData_SOD;
            if (isEmptyMark(sod))
            {
                // Needs at least one byte, else -1 as if no start mark were found.
                return (_buf != null && _len > 0) ? _offset : -1;
            }
            return indexOfBytes(_buf, _offset, _len, sod);
        }

        /// <summary>
        /// 주문 데이터 끝 위치 (EOD 다음 바이트의 index). _offset 은 주문 데이터 시작(SOD) 위치.
        /// EOD 가 SOD 와 같으면 다음 SOD 앞에서 끝난다 (다음 주문의 SOD 는 남겨 둔다). 찾지 못하면 -1.
        /// </summary>
        public int findInputDataEOD(byte[] _buf, int _offset, int _len)
        {
            // Returns the index just past the frame, or -1 when there is no end mark, no data, or
            // no end in the window.
            byte[] sod = InputData_SOD;
            byte[] eod = InputData_EOD;
            if (isEmptyMark(eod) || _buf == null || _len <= 0)
            {
                return -1;
            }

            int end = _offset + _len;
            int search_from = _offset;
            // If the frame opens with the start mark, the search skips past it. When the end mark
            // equals the start mark, the opening mark is then not taken as the end.
            if (isEmptyMark(sod) == false && indexOfBytes(_buf, _offset, _len, sod) == _offset)
            {
                search_from = _offset + sod.Length;
            }
            // A window holding nothing but the start mark cannot hold an end yet.
            if (search_from >= end)
            {
                return -1;
            }

            int eod_index = indexOfBytes(_buf, search_from, end - search_from, eod);
            if (eod_index < 0)
            {
                return -1;
            }
            if (isEmptyMark(sod) == false && isSameMark(sod, eod))
            {
                // Start and end marks are the same. Example: mark "XY", data "XYabcXY..." from 0
                // gives 5, so the frame is "XYabc" and the next order keeps its "XY".
                return eod_index;
            }
            // The end mark is included in the frame. Example: end mark of 2 bytes found at 40
            // gives 42.
            return eod_index + eod.Length;
        }

        /// <summary>
        /// 버퍼에서 끝까지 받은 주문 데이터 한 건을 찾는다 (SOD ~ EOD).
        /// _frame_start : 주문 데이터 시작 (SOD 가 없는 파서는 _offset, SOD 를 찾지 못하면 -1),
        /// 반환값 true 일 때 _frame_len 이 EOD 까지의 길이. EOD 가 없거나 아직 오지 않았으면 false.
        /// </summary>
        public bool findInputDataFrame(byte[] _buf, int _offset, int _len, out int _frame_start, out int _frame_len)
        {
            _frame_len = 0;
            _frame_start = findInputDataSOD(_buf, _offset, _len);
            if (_frame_start < 0)
            {
                return false;
            }

            // Searches from the frame start to the end of the given window. Example: offset 0, len
            // 100 and start mark at 10 gives a 90-byte search.
            int frame_end = findInputDataEOD(_buf, _frame_start, _offset + _len - _frame_start);
            if (frame_end < 0)
            {
                return false;
            }
            _frame_len = frame_end - _frame_start;
            return true;
        }

        /// <summary>_buf[_offset .. _offset+_len) 안에서 _pattern 의 위치, 없으면 -1</summary>
        public static int indexOfBytes(byte[] _buf, int _offset, int _len, byte[] _pattern)
        {
            // A null buffer, an empty pattern, a negative offset or no length returns -1.
            if (_buf == null || isEmptyMark(_pattern) || _offset < 0 || _len <= 0)
            {
                return -1;
            }
            // The window is clipped to the buffer, so a _len past the end is tolerated.
            int end = Math.Min(_buf.Length, _offset + _len);
            for (int ii = _offset; ii + _pattern.Length <= end; ii++)
            {
                int jj = 0;
                while (jj < _pattern.Length && _buf[ii + jj] == _pattern[jj])
                {
                    jj++;
                }
                if (jj == _pattern.Length)
                {
                    return ii;
                }
            }
            return -1;
        }

        private static bool isEmptyMark(byte[] _mark)
        {
            return _mark == null || _mark.Length == 0;
        }

        private static bool isSameMark(byte[] _a, byte[] _b)
        {
            // Callers pass marks already known to be non-empty.
            return _a.Length == _b.Length && _a.SequenceEqual(_b);
        }

        #endregion

        #region 출력 데이터 → 주문

        /// <summary>
        /// 주문 데이터 한 건(SOD ~ EOD)을 파싱한다 (수신 컨트롤러가 부른다; 파서의 parsingInputOrderRawData 를 거친다).
        /// 주문 영수증이면 채워진 ObjOrder, 아니면 null.
        /// </summary>
        public ObjOrder parsingInputOrderRawDataPublic(byte[] _raw_data_buf, int _raw_data_len)
        {
            return parsingInputOrderRawData(_raw_data_buf, _raw_data_len);
        }

        /// <summary>
        /// 입력된 주문원본 데이터(ESC/POS 바이트)를 엔진이 읽는 문자열로 바꾸고 파싱하여 주문객체를 반환한다.
        /// 주문 영수증이 아니면 null.
        /// </summary>
        protected virtual ObjOrder parsingInputOrderRawData(byte[] _raw_data_buf, int _raw_data_len)
        {
            if (_raw_data_buf == null || _raw_data_len <= 0)
            {
                return null;
            }
            // Never reads past the buffer, even if _raw_data_len claims more.
            int len = Math.Min(_raw_data_len, _raw_data_buf.Length);

            try
            {
                ObjOrder order = new ObjOrder();
                // The null check is needed because a parser may set the ref order to null.
                if (parsingOrderInputString(makeParsingText(_raw_data_buf, len), ref order) && order != null)
                {
                    return order;
                }
            }
            catch (Exception ex)
            {
                // Any parser exception is logged with the type and returns null, so one bad
                // receipt does not stop the receiver.
                KnLog.writeLog(string.Format("[{0}] {1}", ParserType, ex.Message));
            }
            return null;
        }

        /// <summary>이 파서의 엔진이 읽는 문자열을 만든다</summary>
        protected virtual string makeParsingText(byte[] _raw_data_buf, int _raw_data_len)
        {
            ParserTypeInfo info = findParserTypeInfo(ParserType);
            // Types with no table row default to LF_MARKED_TEXT.
            PARSING_TEXT_FORM form = info != null ? info.m_text_form : PARSING_TEXT_FORM.LF_MARKED_TEXT;

            switch (form)
            {
                case PARSING_TEXT_FORM.RAW_TEXT:
                    return convertRawDataToRawText(_raw_data_buf, 0, _raw_data_len);

                case PARSING_TEXT_FORM.BY_RECEIPT:
                    {
                        // 요기요 전표(지번 주소 표기)는 "[lf]" 엔진(ParsingEngineCommonYogiyo)이 읽는다
                        string lf_text = convertRawDataToText(_raw_data_buf, 0, _raw_data_len);
                        // The choice depends on the converted text. When the marker is absent, the
                        // raw text is built from the same bytes again.
                        if (lf_text.IndexOf("(지번)") > -1)
                        {
                            return lf_text;
                        }
                        return convertRawDataToRawText(_raw_data_buf, 0, _raw_data_len);
                    }

                default:
                    return convertRawDataToText(_raw_data_buf, 0, _raw_data_len);
            }
        }

        /// <summary>출력 데이터를 CP949 문자열 그대로 (줄은 "\n", 프린터 명령 포함)</summary>
        public static string convertRawDataToRawText(byte[] _buf, int _offset, int _len)
        {
            if (_buf == null || _len <= 0)
            {
                return "";
            }
            // The length is clipped to the bytes left after _offset.
            return ReceiptEncoding.GetString(_buf, _offset, Math.Min(_len, _buf.Length - _offset));
        }

        /// <summary>
        /// 출력 데이터(ESC/POS)를 엔진이 읽는 문자열로 바꾼다 (CP949).
        /// 줄바꿈(LF, 인쇄 후 용지 이송 ESC d / ESC J, FF)은 "[lf]", CR 과 프린터 명령(ESC, GS, FS, DLE 명령과 그 인자)은 지우고,
        /// 탭은 공백, 나머지 제어문자는 지운다.
        /// </summary>
        public static string convertRawDataToText(byte[] _buf, int _offset, int _len)
        {
            if (_buf == null || _len <= 0)
            {
                return "";
            }

            int end = Math.Min(_buf.Length, _offset + _len);
            StringBuilder sb = new StringBuilder(_len);
            List<byte> text_run = new List<byte>(256);
            bool line_has_text = false;

            int ii = _offset;
            while (ii < end)
            {
                byte b = _buf[ii];

                // This covers bytes 0x80 and above, so a CP949 lead byte is kept as text.
                if (b >= 0x20 && b != 0x7F)
                {
                    // 문자 (CP949 2바이트 문자는 두 번째 바이트가 0x41 이상이라 제어문자와 겹치지 않는다)
                    text_run.Add(b);
                    // A lead byte that is the last byte in the window is kept alone.
                    if (b >= 0x81 && b <= 0xFE && ii + 1 < end && _buf[ii + 1] >= 0x41)
                    {
                        text_run.Add(_buf[ii + 1]);
                        ii++;
                    }
                    line_has_text = true;
                    ii++;
                    continue;
                }

                // Text bytes are decoded as one run, so two-byte characters are never split across
                // calls.
                flushTextRun(sb, text_run);

                switch (b)
                {
                    case 0x0A:      // LF
                        sb.Append(LINE_FEED_MARK);
                        line_has_text = false;
                        ii++;
                        break;

                    // Only ends a line that has text, so repeated form feeds add no empty lines.
                    case 0x0C:      // FF : 인쇄
                        if (line_has_text)
                        {
                            sb.Append(LINE_FEED_MARK);
                            line_has_text = false;
                        }
                        ii++;
                        break;

                    case 0x09:      // HT
                        sb.Append(' ');
                        ii++;
                        break;

                    case 0x1B:      // ESC
                        {
                            int cmd_len = getEscCommandLength(_buf, ii, end);
                            byte cmd = ii + 1 < end ? _buf[ii + 1] : (byte)0;
                            // Consecutive feeds add a single mark because line_has_text is cleared
                            // by the first.
                            if ((cmd == (byte)'d' || cmd == (byte)'J') && line_has_text)
                            {   // 인쇄 후 용지 이송 : 줄 끝
                                sb.Append(LINE_FEED_MARK);
                                line_has_text = false;
                            }
                            // Argument bytes are skipped with their command. Otherwise an argument
                            // such as 0x0A would be read as a line feed.
                            ii += cmd_len;
                        }
                        break;

                    case 0x1D:      // GS
                        ii += getGsCommandLength(_buf, ii, end);
                        break;

                    case 0x1C:      // FS
                        ii += getFsCommandLength(_buf, ii, end);
                        break;

                    case 0x10:      // DLE
                        ii += getDleCommandLength(_buf, ii, end);
                        break;

                    // CR is dropped too, so CR LF gives a single mark.
                    default:        // CR, NUL, CAN … : 지운다
                        ii++;
                        break;
                }
            }
            flushTextRun(sb, text_run);

            return sb.ToString();
        }

        /// <summary>
        /// Decodes and appends the pending text bytes, then empties the list for the next run.
        /// </summary>
        private static void flushTextRun(StringBuilder _sb, List<byte> _text_run)
        {
            if (_text_run.Count > 0)
            {
                _sb.Append(ReceiptEncoding.GetString(_text_run.ToArray()));
                _text_run.Clear();
            }
        }

        /// <summary>
        /// Reads past the window give 0, so a truncated argument counts as zero.
        /// </summary>
        private static int byteAt(byte[] _buf, int _index, int _end)
        {
            return _index < _end ? _buf[_index] : 0;
        }

        /// <summary>
        /// Length is at least 1 so the caller always advances, and at most the bytes left. Example:
        /// pos 98, len 10, end 100 gives 2.
        /// </summary>
        private static int clampLength(int _pos, int _len, int _end)
        {
            return Math.Max(1, Math.Min(_len, _end - _pos));
        }

        // ESC 명령 길이 (ESC 포함)
        private static int getEscCommandLength(byte[] _buf, int _pos, int _end)
        {
            // A lone ESC at the window end skips just itself.
            if (_pos + 1 >= _end)
            {
                return 1;
            }
            byte cmd = _buf[_pos + 1];
            int len;
            switch ((char)cmd)
            {
                // 인자 없음
                case '@': case 'i': case 'm': case '2': case '<': case 'L': case 'S': case '\x0C':
                    len = 2;
                    break;

                // 인자 1바이트
                case '!': case ' ': case '%': case '-': case '3': case '=': case '?': case 'E': case 'G':
                case 'J': case 'M': case 'R': case 'T': case 'U': case 'V': case 'a': case 'd':
                case 'e': case 'r': case 't': case '{': case 'j':
                    len = 3;
                    break;

                // 인자 2바이트
                case '$': case '\\': case 'c':
                    len = 4;
                    break;

                // ESC p m t1 t2 (금전함)
                case 'p':
                    len = 5;
                    break;

                // ESC W xL xH yL yH dxL dxH dyL dyH (페이지 영역)
                case 'W':
                    len = 10;
                    break;

                // ESC * m nL nH d1..dk (비트 이미지)
                case '*':
                    {
                        int m = byteAt(_buf, _pos + 2, _end);
                        int k = byteAt(_buf, _pos + 3, _end) + byteAt(_buf, _pos + 4, _end) * 256;
                        // Modes 32 and 33 send 3 bytes per column. Example: nL=10, nH=1, m=33
                        // gives 5 + 266 × 3 = 803.
                        len = 5 + ((m == 32 || m == 33) ? k * 3 : k);
                    }
                    break;

                // ESC D n1 .. nk NUL (탭 위치)
                case 'D':
                    {
                        int jj = _pos + 2;
                        while (jj < _end && _buf[jj] != 0x00)
                        {
                            jj++;
                        }
                        // Without the NUL the command runs to the window end.
                        len = jj + 1 - _pos;
                    }
                    break;

                // ESC & y c1 c2 [x d1..d(y*x)]k (사용자 정의 문자)
                case '&':
                    {
                        int y = byteAt(_buf, _pos + 2, _end);
                        int c1 = byteAt(_buf, _pos + 3, _end);
                        int c2 = byteAt(_buf, _pos + 4, _end);
                        int jj = _pos + 5;
                        for (int cc = c1; cc <= c2 && jj < _end; cc++)
                        {
                            int x = _buf[jj];
                            // Each character is a width byte x followed by y × x data bytes.
                            // Example: y=3, one character, x=12 gives 5 + 1 + 36 = 42.
                            jj += 1 + y * x;
                        }
                        len = jj - _pos;
                    }
                    break;

                default:
                    // Unknown ESC commands skip ESC and the command byte only.
                    len = 2;
                    break;
            }
            return clampLength(_pos, len, _end);
        }

        // GS 명령 길이 (GS 포함)
        private static int getGsCommandLength(byte[] _buf, int _pos, int _end)
        {
            if (_pos + 1 >= _end)
            {
                return 1;
            }
            byte cmd = _buf[_pos + 1];
            int len;
            switch ((char)cmd)
            {
                case ':':
                    len = 2;
                    break;

                // 인자 1바이트
                case '!': case 'B': case 'H': case 'I': case 'a': case 'b': case 'f': case 'h':
                case 'r': case 'w': case '/': case 'E': case 'T': case 'j':
                    len = 3;
                    break;

                // 인자 2바이트
                case 'L': case 'W': case '$': case '\\': case 'P':
                    len = 4;
                    break;

                // GS V m [n] (용지 자르기)
                case 'V':
                    {
                        int m = byteAt(_buf, _pos + 2, _end);
                        // These modes carry an extra feed byte n after m.
                        len = (m == 65 || m == 66 || m == 97 || m == 98 || m == 103 || m == 104) ? 4 : 3;
                    }
                    break;

                // GS k m d1..dk NUL / GS k m n d1..dn (바코드)
                case 'k':
                    {
                        int m = byteAt(_buf, _pos + 2, _end);
                        // Modes 0–6 end at NUL. Higher modes give a data count n. Example: m=73,
                        // n=12 gives 4 + 12 = 16.
                        if (m <= 6)
                        {
                            int jj = _pos + 3;
                            while (jj < _end && _buf[jj] != 0x00)
                            {
                                jj++;
                            }
                            len = jj + 1 - _pos;
                        }
                        else
                        {
                            len = 4 + byteAt(_buf, _pos + 3, _end);
                        }
                    }
                    break;

                // GS v 0 m xL xH yL yH d1..dk (래스터 이미지)
                case 'v':
                    {
                        int x = byteAt(_buf, _pos + 4, _end) + byteAt(_buf, _pos + 5, _end) * 256;
                        int y = byteAt(_buf, _pos + 6, _end) + byteAt(_buf, _pos + 7, _end) * 256;
                        // x is bytes per row and y is rows. Example: x=48, y=100 gives 8 + 4800 =
                        // 4808.
                        len = 8 + x * y;
                    }
                    break;

                // GS ( fn pL pH d1..dk
                case '(':
                    // The 16-bit argument length pL + pH × 256 follows the 5 header bytes.
                    // Example: pL=3, pH=0 gives 8.
                    len = 5 + byteAt(_buf, _pos + 3, _end) + byteAt(_buf, _pos + 4, _end) * 256;
                    break;

                // GS * x y d1..d(x*y*8) (다운로드 비트 이미지)
                case '*':
                    // Example: x=2, y=3 gives 4 + 48 = 52.
                    len = 4 + byteAt(_buf, _pos + 2, _end) * byteAt(_buf, _pos + 3, _end) * 8;
                    break;

                // GS ^ r t m
                case '^':
                    len = 5;
                    break;

                default:
                    len = 2;
                    break;
            }
            return clampLength(_pos, len, _end);
        }

        // FS 명령 길이 (FS 포함)
        private static int getFsCommandLength(byte[] _buf, int _pos, int _end)
        {
            if (_pos + 1 >= _end)
            {
                return 1;
            }
            byte cmd = _buf[_pos + 1];
            int len;
            switch ((char)cmd)
            {
                case '&': case '.':
                    len = 2;
                    break;

                case '!': case '-': case 'C': case 'W': case 'p':
                    // FS p takes two argument bytes; the others take one.
                    len = (cmd == (byte)'p') ? 4 : 3;
                    break;

                case 'S':
                    len = 4;
                    break;

                // FS 2 c1 c2 d1..d72 (사용자 정의 한글)
                case '2':
                    // Header of 4 bytes plus a fixed 72-byte pattern.
                    len = 4 + 72;
                    break;

                default:
                    len = 2;
                    break;
            }
            return clampLength(_pos, len, _end);
        }

        // DLE 명령 길이 (DLE 포함)
        private static int getDleCommandLength(byte[] _buf, int _pos, int _end)
        {
            if (_pos + 1 >= _end)
            {
                return 1;
            }
            byte cmd = _buf[_pos + 1];
            int len;
            switch (cmd)
            {
                case 0x04:      // DLE EOT n
                case 0x05:      // DLE ENQ n
                    len = 3;
                    break;

                case 0x14:      // DLE DC4 fn a b
                    len = 5;
                    break;

                default:
                    // For an unknown DLE only the DLE byte is dropped, and the next byte is
                    // handled on its own.
                    len = 1;
                    break;
            }
            return clampLength(_pos, len, _end);
        }

        #endregion

        /// <summary>
        /// _start_text 가 있는 줄을 _line_offset 부터 찾아 _line_offset 을 그 줄로 옮긴다 (ParsingEngineBase 와 같음).
        /// </summary>
        protected bool setParsingValue_start_line(string _start_text, string[] _recv_data, ref int _line_offset)
        {
            int jump_num = 0;
            for (int i = _line_offset; i < _recv_data.Length; i++)
            {
                int index = _recv_data[i].IndexOf(_start_text);
                if (-1 < index)
                {
                    _line_offset = _line_offset + jump_num;
                    return true;
                }
                jump_num++;
            }
            return false;
        }
    }
}
