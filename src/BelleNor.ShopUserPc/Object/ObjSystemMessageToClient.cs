/*
 * Holds one system message for clients: its targeting code and ids, option bits, text, sender and
 * send time. It can load one message by nid through a stored procedure. Both setObj overloads
 * overwrite every field, and copyObj delegates to the object overload. option_flag is a bit set
 * that setOptionFlag edits and getOptionFlag tests, using OPTION_FLAG values.
 */
using System;
using System.Data;
using Snc.PcLibrary;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public partial class ObjSystemMessageToClient : IKnRecycleObj<ObjSystemMessageToClient>
    {
        /// <summary>
        /// CORE_CSS_SYSTEM.tsytem_message_to_client NID
        /// </summary>
        public int nid;
        /// <summary>
        /// 메시지 보내기 대상 구분 코드
        /// </summary>
        public int message_type_cd;
        /// <summary>
        /// message_type_cd = 4 인 경우 설정되는 대행사 ID
        /// </summary>
        public int company_id;
        /// <summary>
        /// message_type_cd = 5 인 경우 설정되는 센터 ID
        /// </summary>
        public int target_id;
        /// <summary>
        /// OPTION_FLAG 참조
        /// </summary>
        public int option_flag;
        public string message_head;
        public string message_body;
        /// <summary>
        /// 보낸 사람
        /// </summary>
        public string reg_user_name;
        /// <summary>
        /// 보낸 시간
        /// </summary>
        public DateTime reg_datetime;

        public ObjSystemMessageToClient()
        {
            initObj();
        }

        public void initObj()
        {
            this.nid = 0;
            this.message_type_cd = 0;
            this.company_id = 0;
            this.target_id = 0;
            this.option_flag = 0;
            this.message_head = "";
            this.message_body = "";
            this.reg_user_name = "";
            this.reg_datetime = System.DateTime.MinValue;
        }

        public void setObj(ObjSystemMessageToClient _obj)
        {
            this.nid = _obj.nid;
            this.message_type_cd = _obj.message_type_cd;
            this.company_id = _obj.company_id;
            this.target_id = _obj.target_id;
            this.option_flag = _obj.option_flag;
            this.message_head = _obj.message_head;
            this.message_body = _obj.message_body;
            this.reg_user_name = _obj.reg_user_name;
            this.reg_datetime = _obj.reg_datetime;
        }

        /// <summary>
        /// Has no null check or try/catch of its own, so errors from the reads reach the caller;
        /// loadFromDB catches them.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            this.nid = KnUtil.getDataRowInt32(_dr, "nid");
            this.message_type_cd = KnUtil.getDataRowInt32(_dr, "message_type_cd");
            this.company_id = KnUtil.getDataRowInt32(_dr, "company_id");
            this.target_id = KnUtil.getDataRowInt32(_dr, "target_id");
            this.option_flag = KnUtil.getDataRowInt32(_dr, "option_flag");
            this.message_head = KnUtil.getDataRowString(_dr, "message_head");
            this.message_body = KnUtil.getDataRowString(_dr, "message_body");
            this.reg_user_name = KnUtil.getDataRowString(_dr, "reg_user_name");
            this.reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
        }

        /// <summary>
        /// Resets first, so a missing row or a caught error leaves nid at 0 and the method returns
        /// false. Only the first row is used. Success means a positive nid, so a returned row with
        /// nid 0 or below also counts as not found.
        /// </summary>
        public bool loadFromDB(long _obj_id)
        {
            this.initObj();
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == true)
                    {
                        cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                        cn.addParameter("nid", _obj_id);

                        DataTable _table = cn.execDatatableProcedure("csp_SystemMessageToClient_ObjLoad");
                        if (_table != null && 0 < _table.Rows.Count)
                        {
                            this.setObj(_table.Rows[0]);
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                AppCore.detectException(_e.Message, false);
            }
            return (0 < this.nid);
        }

        public void copyObj(ObjSystemMessageToClient src)
        {
            this.setObj(src);
        }

        /// <summary>
        /// Sets a flag with OR and clears it with AND of the complement, leaving the other bits
        /// alone. Example: clearing a flag of value 4 from option_flag 5 (binary 101) gives 1, and
        /// setting a flag of value 2 on 5 gives 7.
        /// </summary>
        public void setOptionFlag(OPTION_FLAG _flag, bool _is_set)
        {
            if (_is_set == true)
            {
                option_flag |= (int)_flag;
            }
            else
            {
                option_flag &= ~(int)_flag;
            }
        }

        /// <summary>
        /// True when the masked value is positive. Example: with option_flag 5, a mask of 4 gives 4
        /// and true, and a mask of 2 gives 0 and false. A combined mask of 6 gives 4 and true,
        /// since one matching bit is enough.
        /// </summary>
        public bool getOptionFlag(OPTION_FLAG _flag)
        {
            if (0 < (option_flag & (int)_flag)) return true;
            return false;
        }
    }
}
