/*
 * Maintains one TCP connection to the sync server on a background thread. threadReceive connects
 * with a timeout and sends a login packet built from the current login key and the highest stored
 * job log id. It then reads header-framed packets and passes job log and alive packets to
 * sendNotify. m_lock guards the hand-off of m_client, m_stream and m_thread between start, stop
 * and the thread, while m_send_lock keeps writes from interleaving. Before touching shared state,
 * a thread compares m_client with its own client, so a thread still ending after stop() and
 * start() leaves the newer connection alone.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

using Lanlabex.Utility;
using Snc.PcLibrary;

using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using BelleNor.ShopUserPc.Protocol;

namespace BelleNor.ShopUserPc.Model
{
    /// <summary>
    /// 싱크(푸시) 서버 연결.
    /// start() 하면 받는 스레드가 접속하고 PK_LOGIN(로그인키, 마지막 작업 로그 아이디)을 보낸 뒤
    /// 서버가 보내는 패킷을 읽어 Notify(this, (ushort)cmd, 패킷 객체) 로 알립니다.
    /// 연결이 끊기면 isRunning() 이 false 가 되고, 다시 붙는 것은 FormMain 이 stop()/start() 로 합니다.
    /// </summary>
    public class ModelSyncServer : KnNotify
    {
        /// <summary>접속 대기 한도 (밀리초)</summary>
        public const int CONNECT_TIMEOUT_MS = 5000;

        private readonly string m_server_ip;
        private readonly int m_server_port;

        private readonly object m_lock = new object();
        private readonly object m_send_lock = new object();
        private TcpClient m_client;
        private NetworkStream m_stream;
        private Thread m_thread;
        /// <summary>
        /// Starts true, so isRunning is false before the first start().
        /// </summary>
        private volatile bool m_is_stop = true;
        private volatile bool m_is_connected;

        public ModelSyncServer(string _server_ip, int _server_port)
        {
            m_server_ip = _server_ip ?? "";
            m_server_port = _server_port;
        }

        /// <summary>
        /// 접속을 시작합니다 (받는 스레드). 이미 동작 중이면 아무것도 하지 않음.
        /// </summary>
        public void start()
        {
            lock (m_lock)
            {
                // A running thread makes start a no-op; after stop() clears m_thread, a new thread
                // starts even while the old one is still finishing.
                if (m_thread != null && m_thread.IsAlive)
                {
                    return;
                }
                m_is_stop = false;
                m_is_connected = false;
                m_thread = new Thread(threadReceive);
                m_thread.IsBackground = true;
                m_thread.Name = "ModelSyncServer";
                m_thread.Start();
            }
        }

        /// <summary>
        /// 연결을 끊습니다. 받는 스레드는 소켓이 닫히면 스스로 끝납니다
        /// (Notify 처리기가 UI 스레드로 Invoke 하므로 여기서 기다리지 않음).
        /// </summary>
        public void stop()
        {
            lock (m_lock)
            {
                m_is_stop = true;
                m_is_connected = false;
                // Closing the socket makes the thread's blocking Read return or throw, which is
                // how the receive loop ends.
                closeSocket();
                m_thread = null;
            }
        }

        /// <summary>
        /// 서버에 접속해서 로그인 패킷을 보낸 상태인지
        /// </summary>
        public bool isRunning()
        {
            // True from a successful login send until a send or receive failure or stop().
            return m_is_connected && !m_is_stop;
        }

        /// <summary>
        /// 연결 유지 패킷(PK_ALIVE)을 보냅니다.
        /// </summary>
        public bool sendAlive()
        {
            return sendPacket(new ProtocolShopUserPc.PK_ALIVE());
        }

        private bool sendPacket(ProtocolBase.PK_BASE _packet)
        {
            // Reads the field once, so a concurrent closeSocket nulling m_stream cannot cause a
            // null dereference here; a closed stream instead throws into the catch below.
            NetworkStream _stream = m_stream;
            if (_stream == null)
            {
                return false;
            }
            try
            {
                // Sized for the largest frame, header plus MAX_BODYSIZE.
                byte[] _buffer = new byte[ProtocolBase.NETHEAD_SIZE + ProtocolBase.MAX_BODYSIZE];
                int _len = _packet.makeNetBuffer(_buffer);
                lock (m_send_lock)
                {
                    _stream.Write(_buffer, 0, _len);
                    _stream.Flush();
                }
                return true;
            }
            catch (Exception _e)
            {
                KnLog.writeLog("ModelSyncServer send error: " + _e.Message);
                // A failed write drops the connection; the receive loop's Read on the same stream
                // then fails and the thread exits.
                m_is_connected = false;
                closeSocket();
                return false;
            }
        }

        private void threadReceive()
        {
            TcpClient _client = null;
            try
            {
                _client = new TcpClient();
                _client.NoDelay = true;
                // Publishing the client only when stop() has not run keeps this thread from
                // undoing a stop() that raced with its start.
                lock (m_lock)
                {
                    if (m_is_stop)
                    {
                        _client.Close();
                        return;
                    }
                    m_client = _client;
                }

                // Waits at most CONNECT_TIMEOUT_MS (5 s). A timeout or failed connect throws, is
                // logged in the catch, and the finally closes the client.
                if (!_client.ConnectAsync(m_server_ip, m_server_port).Wait(CONNECT_TIMEOUT_MS) || !_client.Connected)
                {
                    throw new IOException(string.Format("싱크 서버 접속 실패 {0}:{1}", m_server_ip, m_server_port));
                }

                NetworkStream _stream = _client.GetStream();
                lock (m_lock)
                {
                    // If stopped during the connect, returning here lets the finally close this
                    // client, since stop() already cleared m_client.
                    if (m_is_stop)
                    {
                        return;
                    }
                    m_stream = _stream;
                }

                // 로그인 : 로그인키 + 마지막 작업 로그 아이디
                ProtocolShopUserPc.PK_LOGIN _login = new ProtocolShopUserPc.PK_LOGIN();
                _login.login_key = AppCore.Instance.LoginUserLoginKey;
                _login.last_job_id = new ObjJobLog().getMaxJobLogId();
                lock (m_lock)
                {
                    // Re-checked after building the login; a stop() or newer connection in between
                    // abandons this one.
                    if (m_is_stop || m_client != _client)
                    {
                        return;
                    }
                }
                if (!sendPacket(_login))
                {
                    return;
                }
                // Set only after the login is sent, which is the state isRunning reports.
                m_is_connected = true;

                byte[] _head_buffer = new byte[ProtocolBase.NETHEAD_SIZE];
                ProtocolBase.NETHEAD _head = new ProtocolBase.NETHEAD();
                while (!m_is_stop)
                {
                    if (!readExactly(_stream, _head_buffer, ProtocolBase.NETHEAD_SIZE))
                    {
                        break;
                    }
                    _head.parsingBuffer(_head_buffer, 0);
                    // A header without the expected start marker, or announcing a body over
                    // MAX_BODYSIZE, ends the connection instead of resyncing; the size check also
                    // bounds the body allocation below.
                    if (_head.data_soh != ProtocolBase.NETHEAD_SOH || _head.data_len > ProtocolBase.MAX_BODYSIZE)
                    {
                        KnLog.writeLog(string.Format("ModelSyncServer: 잘못된 넷헤드 soh={0:X4} len={1}", _head.data_soh, _head.data_len));
                        break;
                    }
                    byte[] _body = new byte[_head.data_len];
                    // A zero-length body skips the read and is passed on empty.
                    if (0 < _head.data_len && !readExactly(_stream, _body, _head.data_len))
                    {
                        break;
                    }
                    onReceivePacket(_head.data_cmd, _body);
                }
            }
            catch (Exception _e)
            {
                // After stop() the closed socket makes errors expected, so they are not logged.
                if (!m_is_stop)
                {
                    KnLog.writeLog("ModelSyncServer: " + _e.Message);
                }
            }
            finally
            {
                lock (m_lock)
                {
                    // stop() 뒤 start() 로 새 연결이 생겼으면 새 연결의 상태는 건드리지 않음
                    if (m_client == _client)
                    {
                        m_is_connected = false;
                        closeSocket();
                    }
                    else if (_client != null)
                    {
                        // This client is no longer the current one, so it is closed directly
                        // without clearing the newer connection's fields.
                        try { _client.Close(); } catch (Exception) { }
                    }
                }
            }
        }

        private void onReceivePacket(ushort _cmd, byte[] _body)
        {
            ProtocolBase.PK_BASE _packet;
            // Only job log and alive commands are handled; others are logged and skipped without
            // dropping the connection.
            switch (_cmd)
            {
                case ProtocolShopUserPc.CMD_JOBLOG:
                    _packet = new ProtocolShopUserPc.PK_JOBLOG();
                    break;
                case ProtocolShopUserPc.CMD_ALIVE:
                    _packet = new ProtocolShopUserPc.PK_ALIVE();
                    break;
                default:
                    KnLog.writeLog(string.Format("ModelSyncServer: 모르는 패킷 cmd={0}", _cmd));
                    return;
            }

            // A body that does not parse is dropped silently.
            if (!_packet.parsingNetBuffer(_body, 0))
            {
                return;
            }

            try
            {
                sendNotify(_cmd, _packet);
            }
            catch (Exception _e)
            {
                // 받는 쪽 처리 오류로 연결을 끊지 않음
                KnLog.writeLog("ModelSyncServer notify error: " + _e.Message);
            }
        }

        private static bool readExactly(NetworkStream _stream, byte[] _buffer, int _count)
        {
            int _offset = 0;
            while (_offset < _count)
            {
                // Read may return fewer bytes than asked, e.g. a header split across two TCP
                // segments, so the loop continues until _count bytes arrive; 0 means the peer
                // closed, and the method returns false.
                int _read = _stream.Read(_buffer, _offset, _count - _offset);
                if (_read <= 0)
                {
                    return false;
                }
                _offset += _read;
            }
            return true;
        }

        private void closeSocket()
        {
            // Fields are cleared before closing, so other threads reading m_stream see null rather
            // than a closing stream; each Close has its own try, so a failure on the stream still
            // lets the client be closed.
            NetworkStream _stream = m_stream;
            TcpClient _client = m_client;
            m_stream = null;
            m_client = null;
            try
            {
                if (_stream != null) _stream.Close();
            }
            catch (Exception)
            {
            }
            try
            {
                if (_client != null) _client.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
