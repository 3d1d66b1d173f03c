/*
 * Estimates how far the local clock is from a time server with one SNTP exchange over UDP. Connect
 * resolves the host, using a literal IP as is and otherwise DNS with a two-second limit. It sends
 * a 48-byte client request stamped with the local send time. The reply's mode, leap indicator,
 * stratum and echoed originate timestamp are checked before it is used. The offset is the mean of
 * the two one-way differences, rounded to whole milliseconds; a rejected reply, timeout or
 * exception leaves LocalClockOffset at 0.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.Object
{
    /// <summary>
    /// SNTP(UDP 123) 시간 동기화 : 시간 서버와 로컬 시계의 차이(밀리초)를 구합니다.
    /// 실패하면 Connect() 가 false 이고 LocalClockOffset 은 0.
    /// </summary>
    public class ObjSynchronizationTime
    {
        public const int NTP_PORT = 123;
        /// <summary>이름 조회와 응답 대기의 한도 (밀리초)</summary>
        public const int TIMEOUT_MS = 2000;

        private const int NTP_PACKET_SIZE = 48;
        /// <summary>
        /// NTP timestamps count seconds from this instant, in UTC.
        /// </summary>
        private static readonly DateTime NTP_EPOCH = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly string m_server_host;
        private readonly int m_server_port;

        /// <summary>시간 서버 시각 - 로컬 시각 (밀리초)</summary>
        public int LocalClockOffset { get; private set; }

        public ObjSynchronizationTime(string _server_host, int _server_port = NTP_PORT)
        {
            m_server_host = _server_host ?? "";
            m_server_port = _server_port;
            LocalClockOffset = 0;
        }

        /// <summary>
        /// 시간 서버에 물어서 LocalClockOffset 을 구합니다. 성공하면 true.
        /// </summary>
        public bool Connect()
        {
            // Reset first, so a failed call never keeps the offset of an earlier success.
            LocalClockOffset = 0;
            try
            {
                IPAddress _address = resolve(m_server_host);
                if (_address == null)
                {
                    return false;
                }

                byte[] _request = new byte[NTP_PACKET_SIZE];
                _request[0] = 0x1B; // LI 0, VN 3, Mode 3(client)

                using (Socket _socket = new Socket(_address.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                {
                    // Receive throws a SocketException when no reply arrives within the timeout;
                    // the catch turns that into false.
                    _socket.ReceiveTimeout = TIMEOUT_MS;
                    _socket.SendTimeout = TIMEOUT_MS;
                    _socket.Connect(new IPEndPoint(_address, m_server_port));

                    DateTime _t1 = DateTime.UtcNow;
                    writeTimestamp(_request, 40, _t1); // transmit timestamp : 서버가 originate 로 돌려줌
                    _socket.Send(_request);

                    // Twice the packet size, so a longer reply can still be read; anything under
                    // 48 bytes is rejected below.
                    byte[] _response = new byte[NTP_PACKET_SIZE * 2];
                    int _len = _socket.Receive(_response);
                    DateTime _t4 = DateTime.UtcNow;

                    if (_len < NTP_PACKET_SIZE)
                    {
                        return false;
                    }
                    int _mode = _response[0] & 0x07;
                    int _leap = (_response[0] >> 6) & 0x03;
                    int _stratum = _response[1];
                    // The reply is accepted only when mode is 4 (server), the leap indicator is
                    // not 3 (clock not synchronized) and stratum is between 1 and 15.
                    if (_mode != 4 || _leap == 3 || _stratum < 1 || 15 < _stratum)
                    {
                        return false;
                    }
                    // 우리 요청에 대한 응답인지 (originate == 보낸 transmit)
                    for (int i = 0; i < 8; i++)
                    {
                        if (_response[24 + i] != _request[40 + i])
                        {
                            return false;
                        }
                    }

                    // t2 is when the server received the request and t3 when it sent the reply; a
                    // t3 equal to the epoch means that field was all zeros.
                    DateTime _t2 = readTimestamp(_response, 32);
                    DateTime _t3 = readTimestamp(_response, 40);
                    if (_t3 == NTP_EPOCH)
                    {
                        return false;
                    }

                    // Example: t1 = 0 ms, t2 = 1100, t3 = 1102, t4 = 20 gives (1100 + 1082) / 2 =
                    // 1091 ms, so the server is about 1.09 s ahead.
                    double _offset_ms = ((_t2 - _t1).TotalMilliseconds + (_t3 - _t4).TotalMilliseconds) / 2.0;
                    // Guards the int cast; an offset of more than about 24.8 days would not fit.
                    if (_offset_ms > int.MaxValue || _offset_ms < int.MinValue)
                    {
                        return false;
                    }
                    LocalClockOffset = (int)Math.Round(_offset_ms);
                    return true;
                }
            }
            catch (Exception _e)
            {
                KnLog.writeLog("ObjSynchronizationTime: " + _e.Message);
                LocalClockOffset = 0;
                return false;
            }
        }

        private static IPAddress resolve(string _host)
        {
            IPAddress _address;
            if (IPAddress.TryParse(_host, out _address))
            {
                return _address;
            }
            if (string.IsNullOrWhiteSpace(_host))
            {
                return null;
            }
            Task<IPAddress[]> _task = Dns.GetHostAddressesAsync(_host);
            // If the lookup has not finished in time, it is abandoned and null is returned, which
            // Connect treats as failure.
            if (!_task.Wait(TIMEOUT_MS))
            {
                return null;
            }
            // Prefers an IPv4 address and falls back to the first address of any family; an empty
            // result gives null.
            return _task.Result.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)
                ?? _task.Result.FirstOrDefault();
        }

        private static DateTime readTimestamp(byte[] _buffer, int _offset)
        {
            ulong _seconds = ((ulong)_buffer[_offset] << 24) | ((ulong)_buffer[_offset + 1] << 16)
                | ((ulong)_buffer[_offset + 2] << 8) | _buffer[_offset + 3];
            ulong _fraction = ((ulong)_buffer[_offset + 4] << 24) | ((ulong)_buffer[_offset + 5] << 16)
                | ((ulong)_buffer[_offset + 6] << 8) | _buffer[_offset + 7];
            // The 32-bit fraction counts units of 1/2^32 second; for example, fraction 2147483648
            // adds 500 ms.
            double _ms = _seconds * 1000.0 + (_fraction * 1000.0) / 4294967296.0;
            return NTP_EPOCH.AddMilliseconds(_ms);
        }

        private static void writeTimestamp(byte[] _buffer, int _offset, DateTime _utc)
        {
            double _ms = (_utc - NTP_EPOCH).TotalMilliseconds;
            ulong _seconds = (ulong)(_ms / 1000.0);
            // Inverse of readTimestamp: 250 ms becomes a fraction of 250 * 2^32 / 1000 =
            // 1073741824.
            ulong _fraction = (ulong)((_ms % 1000.0) * 4294967296.0 / 1000.0);
            _buffer[_offset] = (byte)(_seconds >> 24);
            _buffer[_offset + 1] = (byte)(_seconds >> 16);
            _buffer[_offset + 2] = (byte)(_seconds >> 8);
            _buffer[_offset + 3] = (byte)_seconds;
            _buffer[_offset + 4] = (byte)(_fraction >> 24);
            _buffer[_offset + 5] = (byte)(_fraction >> 16);
            _buffer[_offset + 6] = (byte)(_fraction >> 8);
            _buffer[_offset + 7] = (byte)_fraction;
        }
    }
}
