/*
 * Asks the card payment server to process a card transaction and reports whether it succeeded.
 * requestCardPay builds a form body from the login key, transaction id, agency code and
 * transaction code, and posts it through the base class's requestWebRest. It then parses the JSON
 * reply and leaves the server's message for getResultMessage. The target URL comes from the
 * cardPayKiccUrl app setting when that is set, and otherwise from a host name built from AppCore's
 * current process.
 */
using System;
using System.Text;
using System.Net;
using Newtonsoft.Json.Linq;

using Snc.PcLibrary;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;

namespace BelleNor.ShopUserPc.Controller
{
    public class ControllerWebApiCardPayKicc : ControllerWebApiBase
    {
        /// <summary>
        /// A non-blank setting wins and is trimmed. Otherwise a non-empty CurrentProcess is put in
        /// front of the host name, and an empty one gives the host without a prefix.
        /// </summary>
        private String getKiccCardPayReqUrl()
        {
            string configured = System.Configuration.ConfigurationManager.AppSettings["cardPayKiccUrl"];
            if (!string.IsNullOrWhiteSpace(configured)) return configured.Trim();
            if (!string.IsNullOrEmpty(AppCore.Instance.CurrentProcess))
            {
                return $"http://{AppCore.Instance.CurrentProcess}-kicccard.delivery-shop.example/easypay_request.aspx";
            }
            else
            {
                return "http://kicccard.delivery-shop.example/easypay_request.aspx";
            }
        }

        /// <summary>
        /// Returns true only when the reply's ret_cd is exactly "0000". Every other outcome returns
        /// false, with a message available from getResultMessage.
        /// </summary>
        public bool requestCardPay(String _login_key, long _req_nid, int _req_shop_card_charge_agency_cd, String _req_tr_cd)
        {
            // 0>   request header URL
            string _req_url = getKiccCardPayReqUrl();
            string _req_auth = "YOUR_CARD_PAY_AUTH_KEY";
            if (_req_url == null || 0 == _req_url.Length)
            {
                setLastErrorMessage("연결할 URL이 없습니다.");
                return false;
            }

            // 1>   set request web url
            String _req_body_str;
            Encoding encoding = Encoding.GetEncoding(51949);
            StringBuilder strBuilder = new StringBuilder();
            // Values are appended as given. For example, rid 42 and agency code 3 put
            // "&rid=42&acd=3" into the body.
            strBuilder.Append("key=" + _login_key); //login key
            strBuilder.Append("&rid=" + _req_nid.ToString()); //payment_trans_id
            strBuilder.Append("&acd=" + _req_shop_card_charge_agency_cd.ToString()); //card_agency_charge_code
            strBuilder.Append("&tcd=" + _req_tr_cd); //transactions code
            _req_body_str = strBuilder.ToString();

            // The body is sent as UTF-8, matching the charset named in the content type.
            byte[] _req_body_buf = Encoding.UTF8.GetBytes(_req_body_str);
            //-------------------------------
            // request to web server
            //-------------------------------
            // 1>   target request header
            HttpWebRequest _http_web_req = (HttpWebRequest)WebRequest.Create(_req_url);
            if (_http_web_req != null)
            {
                _http_web_req.Method = "POST";
                _http_web_req.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                _http_web_req.Headers.Add("Authorization", _req_auth);
            }
            // 2>   target request body and response
            byte[] _recv_buf = getRecvBuffer();
            int _recv_offset = 0;
            int _req_body_offset = 0;
            int _req_body_len = (_req_body_buf == null) ? 0 : _req_body_buf.Length;

            // The reply lands at index 0 of the shared receive buffer. A result of 0 means the
            // call failed, and the base class already holds the error text.
            int _recv_len = requestWebRest(_http_web_req
                                            , _req_body_buf, _req_body_offset, _req_body_len
                                            , ref _recv_buf, _recv_offset);
            if(_recv_len == 0)
            {
                return false;
            }
            //-------------------------------
            // decode response
            //-------------------------------
            try
            {

                // 1>   byte array to string
                string _response = Encoding.UTF8.GetString(_recv_buf, 0, _recv_len);
                if (_response != null && 0 < _response.Length)
                {
                    // 2>   string to json object
                    JObject _response_json = JObject.Parse(_response);
                    if (_response_json != null)
                    {
                        string _result_code = KnUtil.getJsonString(_response_json, "ret_cd");
                        string _result_meesage = KnUtil.getJsonString(_response_json, "ret_msg");
                        String _result_transaction_number = KnUtil.getJsonString(_response_json, "r_cno");

                        // ret_msg becomes the result message whether or not the code signals
                        // success, so getResultMessage shows the server's text either way.
                        setLastErrorMessage(_result_meesage);

                        return _result_code.Equals("0000");
                    }
                }
            }
            catch (Exception e)
            {
                // Invalid JSON or any other decoding error stores the exception text and falls
                // through to false.
                setLastErrorMessage(e.Message);
            }

            return false;
        }

        // 1>   method for get result message
        public String getResultMessage()
        {
            return getLastErrorMessage();
        }
    }
}
