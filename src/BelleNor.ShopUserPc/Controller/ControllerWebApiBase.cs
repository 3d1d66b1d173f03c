/*
 * Gives web API controllers one shared routine that posts a body and reads the reply, plus a
 * per-instance last-error message and receive buffer. Subclasses build an HttpWebRequest and call
 * requestWebRest with getRecvBuffer() as the destination. When it returns 0, they read the reason
 * back through getLastErrorMessage.
 */
using System;
using System.Net;
using Newtonsoft.Json.Linq;

using Lanlabex.Utility;
using Snc.PcLibrary;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Controller
{
    public class ControllerWebApiBase
    {
        public bool IS_SUCCESS = false;

        private string m_last_error_message = "";
        /// <summary>
        /// Both buffers belong to the instance and are reused by every request. Each result is
        /// therefore overwritten by the next one, and one instance should not run two requests at
        /// once.
        /// </summary>
        private byte[] m_recv_buf = new byte[4096];
        private byte[] m_temp_buf = new byte[1024];

        protected void setLastErrorMessage(String _error_message)
        {
            m_last_error_message = _error_message;
        }

        protected String getLastErrorMessage()
        {
            return m_last_error_message;
        }
        /// <summary>
        /// Returns the instance's own 4096-byte array, not a copy.
        /// </summary>
        protected byte[] getRecvBuffer()
        {
            return (byte[])m_recv_buf;
        }


        /// <summary>
        /// Returns the number of response bytes stored from index 0 of _recv_buf. It returns 0 when
        /// any step throws, and also when the response body is empty.
        /// </summary>
        protected int requestWebRest(HttpWebRequest _http_web_req
                                            , byte[] _req_body_buf
                                            , int _req_body_offset, int _req_body_len
                                            , ref byte[] _recv_buf
                                            , int _recv_offset)
        {
            _http_web_req.ContentLength = _req_body_len;

            int _recv_len = 0;

            try
            {
                if (_req_body_buf != null && 0 < _req_body_len)
                {
                    using (var _req_body_stream = _http_web_req.GetRequestStream())
                    {
                        _req_body_stream.Write(_req_body_buf, _req_body_offset, _req_body_len);
                    }
                }
                using (var _resp_body_stream = (HttpWebResponse)_http_web_req.GetResponse())
                {
                    var _resp_stream = _resp_body_stream.GetResponseStream();

                    // Zeroes the destination from _recv_offset onward, so no bytes of an earlier
                    // response remain after the new data.
                    Array.Clear(_recv_buf, _recv_offset, _recv_buf.Length - _recv_offset);

                    Byte[] _temp_buf = m_temp_buf;
                    int _temp_len = 0;
                    do
                    {
                        Array.Clear(_temp_buf, 0, _temp_buf.Length);
                        _temp_len = _resp_stream.Read(_temp_buf, 0, _temp_buf.Length);
                        if (0 != _temp_len)
                        {
                            // A response longer than the destination array makes Array.Copy throw.
                            // The catch then turns this into 0 and stores the exception message.
                            Array.Copy(_temp_buf, 0, _recv_buf, _recv_len, _temp_len);
                            _recv_len += _temp_len;
                        }
                    } while (_temp_len > 0);
                }
            }
            catch(Exception _e)
            {
                setLastErrorMessage(_e.Message);
                return 0;
            }
            
            return _recv_len;
        }
    }
}
