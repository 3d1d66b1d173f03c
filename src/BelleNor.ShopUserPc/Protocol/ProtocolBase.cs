/*
 * Frames messages for a binary protocol: an 8-byte header of four 16-bit fields (start marker,
 * sender key, command, body length) followed by a body with a declared maximum of 4096 bytes.
 * PK_BASE.makeNetBuffer first writes the body from index 8 of the send buffer through the
 * overridable writeNetData. It then writes the header into the first 8 bytes, using the measured
 * body length. On receipt, NETHEAD.parsingBuffer reads the header, and parsingNetBuffer passes the
 * body to the overridable parsingNetData. Subclasses build their fields with the paired write/read
 * helpers, which keep a running length or offset.
 */
using System;
using System.Text;
using System.IO;
using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Protocol
{
    public class ProtocolBase
    {
        /* 프로토콜 넷헤드 전문의 크기를 정의합니다.*/
        public const int NETHEAD_SIZE = 8;
        /* 프로토콜 본문의 최대 데이터 크기를 정의합니다.*/
        public const int MAX_BODYSIZE = 4096;

        /* 프로토콜의 SOH 값 정의*/
        public const ushort NETHEAD_SOH = 0xF31D;

        /* 프로토콜의 키 값 정의*/
        public const ushort NETHEAD_KEY_MAIN_SERVER      = 0xD124; /* CC(KEY)*/
        public const ushort NETHEAD_KEY_SYNC_SERVER      = 0xD852; /* SS(KEY)*/
        public const ushort NETHEAD_KEY_COMPANY_USER_PC  = 0xAC34; /* CU(KEY)*/
        public const ushort NETHEAD_KEY_COMPANY_USER_APP = 0xAD71; /* CA(KEY)*/
        public const ushort NETHEAD_KEY_SHOP_USER_PC     = 0xB196; /* SU(KEY)*/ // 상점-윈도우프로그램키(KEY)*/
        public const ushort NETHEAD_KEY_SHOP_USER_APP    = 0xB253; /* SA(KEY)*/ // 상점-안드로이드앱키(KEY)*/
        public const ushort NETHEAD_KEY_DRIVER_APP       = 0xB291; /* DA(KEY)*/

        /* 프로토콜 넷헤드 정의 구조체*/
        public class NETHEAD
        {
            public ushort data_soh;
            public ushort data_key;
            public ushort data_cmd;
            public ushort data_len;
            public void init()
            {
                data_soh = 0;
                data_key = 0;
                data_cmd = 0;
                data_len = 0;
            }

            /* 인자로 넘어온 버퍼에서 프로토콜 넷헤드 전문을 분석해서 읽는 함수*/
            public void parsingBuffer(byte[] _src_buffer, int _src_offset= 0)
            {
                // Fields are read in the order soh, key, cmd, len, 2 bytes each. The advanced
                // offset stays local, so callers must skip NETHEAD_SIZE themselves before parsing
                // the body. No field is checked against the expected marker or key here.
                data_soh = (ushort)BitConverter.ToUInt16(_src_buffer, _src_offset);
                _src_offset += sizeof(ushort);
                data_key = (ushort)BitConverter.ToUInt16(_src_buffer, _src_offset);
                _src_offset += sizeof(ushort);
                data_cmd = (ushort)BitConverter.ToUInt16(_src_buffer, _src_offset);
                _src_offset += sizeof(ushort);
                data_len = (ushort)BitConverter.ToUInt16(_src_buffer, _src_offset);
                _src_offset += sizeof(ushort);
            }
            /* 프로토콜 넷헤드 전문을 생성하는 함수*/
            static public int makeNetBuffer(byte[] _des_buffer, ushort _cmd, ushort _body_length)
            {
                ushort data_soh = ProtocolBase.NETHEAD_SOH;
                // Every header built by this method carries the shop user PC key, whatever the
                // command.
                ushort data_key = ProtocolBase.NETHEAD_KEY_SHOP_USER_PC;
                ushort data_cmd = _cmd;
                ushort data_len = _body_length;
                int _get_len = 0;

                // The stream wraps the caller's array, so the header is written in place from
                // index 0. BinaryWriter writes little-endian, and a buffer shorter than 8 bytes
                // makes a write throw.
                using (MemoryStream ms = new MemoryStream(_des_buffer))
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.Default))
                {
                    bw.Write(data_soh);
                    _get_len += sizeof(ushort);
                    bw.Write(data_key);
                    _get_len += sizeof(ushort);
                    bw.Write(data_cmd);
                    _get_len += sizeof(ushort);
                    bw.Write(data_len);
                    _get_len += sizeof(ushort);
                }
                // Always 8, the same as NETHEAD_SIZE.
                return _get_len;
            }
        }

        /* 프로토콜 본문의 베이스 클래스*/
        public class PK_BASE
        {
            /* C : C(GET) / S : S(RESULT) */
            private ushort m_head_cmd;
            /* 헤더 cmd 저장 */
            public void setHeadCmd(ushort _cmd)
            {
                // Stays 0 until set, and makeNetBuffer copies whatever value it holds into the
                // header's cmd field.
                m_head_cmd = _cmd;
            }
            /* 헤더 cmd 가져오기 */
            public ushort getHeadCmd()
            {
                return m_head_cmd;
            }
            /* 인자로 넘어온 버퍼에 프로토콜 본문을 생성하는 함수*/
            public int makeNetBuffer(byte[] _send_buffer) // 넷헤드 + 바디 버퍼 생성
            {
                int _body_length = 0;
                /* 프로토콜 넷헤드 크기만큼 뒤로 건너뜀*/
                using (MemoryStream ms = new MemoryStream(_send_buffer, ProtocolBase.NETHEAD_SIZE, _send_buffer.Length - ProtocolBase.NETHEAD_SIZE))
                using (BinaryWriter bw = new BinaryWriter(ms, Encoding.Default))
                {
                    /* 프로토콜 본문의 길이 계산 : 프로토콜 본문생성 재정의 함수*/
                    _body_length += writeNetData(bw); // 바디 버퍼 가져오기
                }

                /* 프로토콜 넷헤드의 길이를 정의*/
                _body_length += NETHEAD.makeNetBuffer(_send_buffer, m_head_cmd, unchecked((ushort)_body_length));

                // The header length comes from writeNetData's return value, not from the stream
                // position, so overrides must return exactly the bytes they wrote. For example, a
                // 20-byte body gives a header length of 20 and a return value of 28. A body over
                // 65535 bytes would wrap in the 16-bit field because of the unchecked cast.
                return _body_length;
            }
            /* 본문 생성을 재정의하는 가상함수*/
            protected virtual int writeNetData(BinaryWriter _bw)
            {
                // With no override, the result is a bare 8-byte header whose length field is 0.
                return 0;
            }

            /* 인자로 넘어온 버퍼를 분석해서 프로토콜 본문으로 처리하는 함수*/
            public bool parsingNetBuffer(byte[] _buffer, int _offset = 0) // 전체버퍼에서 바디버퍼만 뽑아낸다.
            {
                // _offset should point at the body start. If reading throws, for example on a
                // short buffer, the error is logged and false is returned, but fields assigned
                // before the failure keep their new values.
                try
                {
                    parsingNetData(_buffer, _offset);
                }
                catch (Exception ex)
                {
                    KnLog.writeLog(string.Format("parsingNetBuffer error: {0}", (ex.Message == null) ? "" : ex.Message));
                    return false;
                }
                return true;
            }
            /* 본문 파싱을 재정의 하는 가상함수*/
            protected virtual void parsingNetData(byte[] _buffer, int _offset= 0)
            {

            }

            protected void writeStringToBinary(BinaryWriter _bw, string _des_string, ref int _write_len)
            {
                // A null string is written the same way as an empty one: a 4-byte length of 0 and
                // no data bytes.
                if(_des_string == null) { _des_string = ""; }
                byte[] _body_str = Encoding.UTF8.GetBytes(_des_string);
                // The prefix counts UTF-8 bytes, not characters, so "abc" adds 4 + 3 = 7 to
                // _write_len.
                _bw.Write(_body_str.Length); _write_len += sizeof(int);
                _bw.Write(_body_str); _write_len += _body_str.Length;
            }

            /// <summary>
            /// Each write helper adds the size of what it wrote to _write_len, which lets
            /// writeNetData return the body total.
            /// </summary>
            protected void writeDoubleToBinary(BinaryWriter _bw, double _data, ref int _write_len)
            {
                _bw.Write(_data); _write_len += sizeof(double);
            }

            protected void write_Int64ToBinary(BinaryWriter _bw, Int64 _data, ref int _write_len)
            {
                _bw.Write(_data); _write_len += sizeof(Int64);
            }

            protected void write_Int32ToBinary(BinaryWriter _bw, Int32 _data, ref int _write_len)
            {
                _bw.Write(_data); _write_len += sizeof(Int32);
            }

            protected void write_Int16ToBinary(BinaryWriter _bw, Int16 _data, ref int _write_len)
            {
                _bw.Write(_data); _write_len += sizeof(Int16);
            }

            protected string readStringFromBinary(byte[] _recv_buf, ref int _offset)
            {
                int _body_len = BitConverter.ToInt32(_recv_buf, _offset); _offset += sizeof(int);
                // A zero or negative length returns "" after consuming only the 4-byte prefix.
                if(0 < _body_len)
                {
                    string _dest_str = Encoding.UTF8.GetString(_recv_buf, _offset, _body_len); _offset += _body_len;
                    return _dest_str;
                }
                else
                {
                    return "";
                }
            }

            /// <summary>
            /// Read helpers mirror the write helpers, so fields must be read in the order they were
            /// written, each call advancing _offset by its size.
            /// </summary>
            protected double readDoubleFromBinary(byte[] _recv_buf, ref int _offset)
            {
                double _data = BitConverter.ToDouble(_recv_buf, _offset); _offset += sizeof(double);
                return _data;
            }

            protected Int64 read_Int64FromBinary(byte[] _recv_buf, ref int _offset)
            {
                Int64 _data = BitConverter.ToInt64(_recv_buf, _offset); _offset += sizeof(Int64);
                return _data;
            }

            protected Int32 read_Int32FromBinary(byte[] _recv_buf, ref int _offset)
            {
                Int32 _data = BitConverter.ToInt32(_recv_buf, _offset); _offset += sizeof(Int32);
                return _data;
            }

            protected Int16 read_Int16FromBinary(byte[] _recv_buf, ref int _offset)
            {
                Int16 _data = BitConverter.ToInt16(_recv_buf, _offset); _offset += sizeof(Int16);
                return _data;
            }
        }        
    }
}
