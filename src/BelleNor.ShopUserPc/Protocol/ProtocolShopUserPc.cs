/*
 * Defines the command numbers and packet bodies exchanged between the shop PC and the sync server:
 * a login, a keep-alive with no body fields, and a job log record. Each packet class sets its
 * command in its constructor. writeNetData serializes the fields through the base class helpers,
 * and parsingNetData reads them back in the same order, advancing a shared offset. A field added
 * to one method must be added at the same position in the other, or every later field is read from
 * the wrong bytes.
 */
using System;
using System.IO;

namespace BelleNor.ShopUserPc.Protocol
{
    /// <summary>
    /// 싱크 서버와 주고받는 매장 PC 프로그램의 패킷 정의 (ProtocolBase 프레임 : 넷헤드 8바이트 + 본문)
    /// </summary>
    public class ProtocolShopUserPc
    {
        /* 클라이언트 → 서버 : 접속 직후 로그인 */
        public const ushort CMD_LOGIN = 1001;
        /* 클라이언트 → 서버 : 연결 유지 (서버도 빈 본문의 1002 로 응답) */
        public const ushort CMD_ALIVE = 1002;
        /* 서버 → 클라이언트 : 작업 로그 전달 */
        public const ushort CMD_JOBLOG = 1101;

        /// <summary>
        /// 로그인 : { string login_key, long last_job_id }
        /// </summary>
        public class PK_LOGIN : ProtocolBase.PK_BASE
        {
            public string login_key = "";
            public long last_job_id = 0L;   // 마지막으로 받은 작업 로그 아이디 (csp_Joblog_MaxIdGet)

            public PK_LOGIN()
            {
                setHeadCmd(CMD_LOGIN);
            }

            /// <summary>
            /// Writes the key, then the last job id, and returns whatever the helpers have added to
            /// _len.
            /// </summary>
            protected override int writeNetData(BinaryWriter _bw)
            {
                int _len = 0;
                writeStringToBinary(_bw, login_key, ref _len);
                write_Int64ToBinary(_bw, last_job_id, ref _len);
                return _len;
            }

            /// <summary>
            /// Reads in the order writeNetData writes; _offset is passed by ref, so each read
            /// starts where the previous one ended.
            /// </summary>
            protected override void parsingNetData(byte[] _buffer, int _offset = 0)
            {
                login_key = readStringFromBinary(_buffer, ref _offset);
                last_job_id = read_Int64FromBinary(_buffer, ref _offset);
            }
        }

        /// <summary>
        /// 연결 유지 : 본문 없음
        /// </summary>
        public class PK_ALIVE : ProtocolBase.PK_BASE
        {
            /// <summary>
            /// Declares no fields and no overrides, so only the command set here sets it apart from
            /// other packets.
            /// </summary>
            public PK_ALIVE()
            {
                setHeadCmd(CMD_ALIVE);
            }
        }

        /// <summary>
        /// 작업 로그 (ObjJobLog 와 같은 순서) :
        /// long job_id, int job_target, int job_type, int company_level_0_id..company_level_4_id, int company_parent_id,
        /// int company_id, int shop_id, long data_key, int data[10]
        /// </summary>
        public class PK_JOBLOG : ProtocolBase.PK_BASE
        {
            /// <summary>
            /// Number of trailing data integers; both directions always use exactly this many,
            /// whatever the array's actual length.
            /// </summary>
            public const int DATA_LEN = 10;

            public long job_id;
            public int job_target;
            public int job_type;
            public int company_level_0_id;
            public int company_level_1_id;
            public int company_level_2_id;
            public int company_level_3_id;
            public int company_level_4_id;
            public int company_parent_id;
            public int company_id;
            public int shop_id;
            public long data_key;
            public int[] data = new int[DATA_LEN];

            public PK_JOBLOG()
            {
                setHeadCmd(CMD_JOBLOG);
            }

            protected override int writeNetData(BinaryWriter _bw)
            {
                int _len = 0;
                // Field order is one long, ten ints, one long, then the data array, so twenty ints
                // and two longs in all; parsingNetData must keep this order.
                write_Int64ToBinary(_bw, job_id, ref _len);
                write_Int32ToBinary(_bw, job_target, ref _len);
                write_Int32ToBinary(_bw, job_type, ref _len);
                write_Int32ToBinary(_bw, company_level_0_id, ref _len);
                write_Int32ToBinary(_bw, company_level_1_id, ref _len);
                write_Int32ToBinary(_bw, company_level_2_id, ref _len);
                write_Int32ToBinary(_bw, company_level_3_id, ref _len);
                write_Int32ToBinary(_bw, company_level_4_id, ref _len);
                write_Int32ToBinary(_bw, company_parent_id, ref _len);
                write_Int32ToBinary(_bw, company_id, ref _len);
                write_Int32ToBinary(_bw, shop_id, ref _len);
                write_Int64ToBinary(_bw, data_key, ref _len);
                for (int i = 0; i < DATA_LEN; i++)
                {
                    // A null array or one shorter than DATA_LEN is padded with zeros, and a longer
                    // one is cut to its first ten, so the body never depends on the array's
                    // length; a three-element array sends its three values followed by seven
                    // zeros.
                    write_Int32ToBinary(_bw, (data != null && i < data.Length) ? data[i] : 0, ref _len);
                }
                return _len;
            }

            protected override void parsingNetData(byte[] _buffer, int _offset = 0)
            {
                job_id = read_Int64FromBinary(_buffer, ref _offset);
                job_target = read_Int32FromBinary(_buffer, ref _offset);
                job_type = read_Int32FromBinary(_buffer, ref _offset);
                company_level_0_id = read_Int32FromBinary(_buffer, ref _offset);
                company_level_1_id = read_Int32FromBinary(_buffer, ref _offset);
                company_level_2_id = read_Int32FromBinary(_buffer, ref _offset);
                company_level_3_id = read_Int32FromBinary(_buffer, ref _offset);
                company_level_4_id = read_Int32FromBinary(_buffer, ref _offset);
                company_parent_id = read_Int32FromBinary(_buffer, ref _offset);
                company_id = read_Int32FromBinary(_buffer, ref _offset);
                shop_id = read_Int32FromBinary(_buffer, ref _offset);
                data_key = read_Int64FromBinary(_buffer, ref _offset);
                // A new array is allocated instead of filling the old one in place, so an array
                // taken from this packet earlier is not overwritten.
                data = new int[DATA_LEN];
                for (int i = 0; i < DATA_LEN; i++)
                {
                    data[i] = read_Int32FromBinary(_buffer, ref _offset);
                }
            }
        }
    }
}
