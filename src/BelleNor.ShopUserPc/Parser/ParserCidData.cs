/*
 * Collects caller-ID device output across calls and extracts incoming phone numbers according to
 * the device type. onRecvData appends each chunk to a shared string buffer. The branch for the
 * device then cuts a framed number out of it and trims what it consumed, while incomplete frames
 * stay buffered for the next call. Each extracted number goes to onNewCall, which opens the
 * call-order dialog on the main form or shows a message when the number is empty. Device types
 * without a branch only accumulate text, and for them only clearBuffer empties it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.Parser
{
    public class ParserCidData
    {
		const string STR_RETURN_TEXT = "\r\n";
		const char CHR_S_TEXT = (char)2;
		const char CHR_E_TEXT = (char)3;

        public enum CID_DEVICE_TYPE : int
        {
            P_NONE = 0,
            P_BAEDAL1 = 1,
            P_BAEDAL4 = 2,
            P_CID1000 = 3,
            P_BRUME8 = 4,
            P_INTRONICS = 5,
            P_KM32B = 6,
            P_WIN400C = 7,
            P_CALLSTAR = 8,
            P_BRUME1 = 9,
            P_CALLSTAR4 = 10,
        }

        /// <summary>
        /// Holds decoded text not yet consumed by a complete frame, and it persists between
        /// onRecvData calls.
        /// </summary>
        private string m_recved_string = "";

        public void clearBuffer()
        {
            m_recved_string = "";
        }

        public bool onRecvData(CID_DEVICE_TYPE _device_type, byte[] _recv_buf, int _recv_len)
        {
            int s_pos = 0, e_pos = 0;

            // Bytes are decoded with Encoding.Default and appended, so a number split across two
            // reads is still found once the rest arrives.
            m_recved_string += Encoding.Default.GetString(_recv_buf, 0, _recv_len);   

            switch (_device_type)
            {
                case CID_DEVICE_TYPE.P_BAEDAL1:
                    {
						// Takes the text after this marker up to the next CR LF, so
						// "Number:12345\r\n" gives "12345". Until a CR LF arrives, nothing is
						// consumed.
						string check_str = "umber:";
                        s_pos = m_recved_string.IndexOf(check_str);

                        if (s_pos > -1)
                        {
                            e_pos = m_recved_string.IndexOf(STR_RETURN_TEXT, s_pos);
                            if (s_pos < e_pos)
                            {
                                string phone_num = m_recved_string.Substring(s_pos + check_str.Length, e_pos - (s_pos + check_str.Length));
                                // The whole buffer is dropped, including any text after the line
                                // break.
                                m_recved_string = "";
                                onNewCall(phone_num);
                            }
                        }
                    }
                    break;
                case CID_DEVICE_TYPE.P_BRUME1:
                    {
                        if (m_recved_string.Length > 0)
                        {
							// A frame runs from character 16 to character 31, and the number is
							// everything between them.
							s_pos = m_recved_string.IndexOf((char)16, 0);
							if (-1 < s_pos)
							{
								e_pos = m_recved_string.IndexOf((char)31, s_pos);
								if (-1 < e_pos)
								{
									var phone_num = m_recved_string.Substring(s_pos + 1, e_pos - (s_pos + 1));
									onNewCall(phone_num);
									// Anything after the end marker is kept for the next frame,
									// and only one frame is handled per call.
									if (e_pos + 1 < m_recved_string.Length)
									{
										m_recved_string = m_recved_string.Substring(e_pos + 1);
									}
									else
									{
										m_recved_string = "";
									}
								}
							}
							else
							{
								// Without a start character the buffered text is discarded. A
								// start without an end is kept and waited on.
								m_recved_string = "";
							}
                        }
                    }
                    break;
                case CID_DEVICE_TYPE.P_CALLSTAR:
                    {
                        // Frames start with character 2 and end with character 3, and the code
                        // letter sits two characters after the start.
                        s_pos = m_recved_string.IndexOf(CHR_S_TEXT, 0);
                        if (-1 < s_pos)
                        {
                            e_pos = m_recved_string.IndexOf(CHR_E_TEXT, s_pos);
                            // Returning true signals an unfinished frame, and the buffer is left
                            // as is for the next read.
                            if (0 > e_pos)
                            {
                                return true;
                            }

                            string code = m_recved_string.Substring(s_pos + 2, 1);
                            if (code == "i" || code == "I")
                            {
                                // The length e_pos - s_pos - 4 stops one character before the end
                                // marker: with s_pos 0 and e_pos 10 it takes indices 3 to 8.
                                string phone_num = m_recved_string.Substring(s_pos + 3, e_pos - s_pos - 4);
                                phone_num = phone_num.TrimEnd(new char[] { ' ' });
                                // Numbers of five characters or fewer after trimming trailing
                                // spaces are ignored. For the rest, digits are kept and all other
                                // characters removed.
                                if (5 < phone_num.Length)
                                    onNewCall(getNumericString(phone_num));
                            }
                            
                            // Only the frame itself is removed, so any text before the start
                            // character stays in the buffer. Frames with other code letters are
                            // removed without a call.
                            m_recved_string = m_recved_string.Remove(s_pos, e_pos - s_pos + 1);
                        }
                    }
                    break;
                case CID_DEVICE_TYPE.P_CALLSTAR4:
                    {
                        s_pos = m_recved_string.IndexOf(CHR_S_TEXT, 0);
                        // Unlike P_CALLSTAR, this loops until no start character remains, so
                        // several frames in one read each produce a call.
                        while (-1 < s_pos)
                        {
                            if (-1 < s_pos)
                            {
                                e_pos = m_recved_string.IndexOf(CHR_E_TEXT, s_pos);
                                if (0 > e_pos)
                                {
                                    return true;
                                }

                                string code = m_recved_string.Substring(s_pos + 2, 1);
                                if (code == "i" || code == "I")
                                {
                                    string phone_num = "";
                                    try
                                    {
                                        // A fixed 18 characters are taken after the code letter.
                                        // If fewer remain, Substring throws, the number becomes
                                        // empty and no call is made.
                                        phone_num = m_recved_string.Substring(s_pos + 3, 18); 
                                    }
                                    catch (Exception)
                                    {
                                        phone_num = "";
                                    }
                                    phone_num.Trim();
                                    phone_num = phone_num.TrimEnd(new char[] { ' ' });
                                    if (5 < phone_num.Length)
                                        onNewCall(getNumericString(phone_num));
                                }

                                // Removes everything up to and including the end marker, which
                                // also drops any text before the frame.
                                m_recved_string = m_recved_string.Remove(0, e_pos + 1);
                            }
                            s_pos = m_recved_string.IndexOf(CHR_S_TEXT, 0);
                        }
                    }
                    break;
            }
            // false covers completed frames, no frame at all and device types without a branch.
            return false;
        }

        private string getNumericString(string _str)
        {
            // Deletes every non-digit, so "a-12 3" becomes "123".
            return Regex.Replace(_str, @"\D", "");
        }

        private void onNewCall(string _cid, string _line_num = "")
        {
            // An empty number shows an information message instead of opening the dialog. This
            // happens, for example, with an empty P_BAEDAL1 line, or a P_CALLSTAR number with no
            // digits left after filtering.
            if (_cid == "")
            {
                KnDevexpressFunc.showMessage("발신전화번호를 확인 할 수 없습니다", MessageBoxIcon.Information);
                return;
            }

            AppMain.AppCore.Instance.Mainform.showDlgCallOrderCallback(_cid);
        }
    }
}
