/*
 * Holds one terms entry: its id, target and extra flags, type, URL, title, version and two times.
 * The static loadFromDB turns each row of the terms list procedure into an instance through
 * setObj(DataRow). SaveAgreementToDB then records the logged-in user's agreement to that entry by
 * terms_nid and reports the outcome in a message box. makeTableSchema prepares a DataTable with
 * one column per field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.Object
{
    public class ObjUserTerm
    {
        /// <summary>
        /// 약관 NID
        /// </summary>
        public Int64 terms_nid;
        /// <summary>
        /// 약관 적용대상 플래그
        /// </summary>
        public int term_user_type_flag;
        /// <summary>
        /// 약관 기타 설정 플래그
        /// </summary>
        public int extra_flag;
        /// <summary>
        /// 약관 종류
        /// </summary>
        public int terms_type_cd;
        /// <summary>
        /// 약관 URL
        /// </summary>
        public string terms_url;
        /// <summary>
        /// 약관 제목
        /// </summary>
        public string terms_title;
        /// <summary>
        /// 약관 버전
        /// </summary>
        public int terms_version;
        /// <summary>
        /// 약관 시작 시간
        /// </summary>
        public DateTime start_datetime;
        /// <summary>
        /// 약관 등록 시간
        /// </summary>
        public DateTime reg_datetime;

        /// <summary>
        /// True for any nonzero terms_type_cd, negative values included; only 0 gives false.
        /// </summary>
        public bool IsMedetary { get { return terms_type_cd != 0; } }

        public ObjUserTerm()
        {
            initObj();
        }

        public void initObj()
        {
            this.terms_nid  = 0;
            this.term_user_type_flag = 0;
            this.extra_flag = 0;
            this.terms_type_cd = 0;
            this.terms_url = "";
            this.terms_title = "";
            this.terms_version = 0;
            this.start_datetime = DateTime.MinValue;
            this.reg_datetime = DateTime.MinValue;
        }

        /// <summary>
        /// A null table is ignored. terms_nid is an Int64 column to match the field.
        /// </summary>
        public static void makeTableSchema(ref DataTable _des_table)
        {
            if (_des_table == null) return;
            KnUtil.insureTableColumn(ref _des_table, "terms_nid", typeof(Int64));
            KnUtil.insureTableColumn(ref _des_table, "term_user_type_flag", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "extra_flag", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "terms_type_cd", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "terms_url", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "terms_title", typeof(string));
            KnUtil.insureTableColumn(ref _des_table, "terms_version", typeof(int));
            KnUtil.insureTableColumn(ref _des_table, "start_datetime", typeof(DateTime));
            KnUtil.insureTableColumn(ref _des_table, "reg_datetime", typeof(DateTime));
        }

        /// <summary>
        /// A null row leaves every field unchanged.
        /// </summary>
        public void setObj(DataRow _dr)
        {
            if (_dr == null) return;
            this.terms_nid = KnUtil.getDataRowInt64(_dr, "terms_nid");
            this.term_user_type_flag = KnUtil.getDataRowInt32(_dr, "term_user_type_flag");
            this.extra_flag = KnUtil.getDataRowInt32(_dr, "extra_flag");
            this.terms_type_cd = KnUtil.getDataRowInt32(_dr, "terms_type_cd");
            this.terms_url = KnUtil.getDataRowString(_dr, "terms_url");
            this.terms_title = KnUtil.getDataRowString(_dr, "terms_title");
            this.terms_version = KnUtil.getDataRowInt32(_dr, "terms_version");
            this.start_datetime = KnUtil.getDataRowDateTime(_dr, "start_datetime");
            this.reg_datetime = KnUtil.getDataRowDateTime(_dr, "reg_datetime");
        }

        /// <summary>
        /// 약관 동의 처리
        /// </summary>
        public bool SaveAgreementToDB()
        {
            // Returns false without any message if the connection does not open. Only ResultCode 1
            // counts as success. Any other code shows the procedure's ResultMessage as a warning,
            // or a default failure text (Terms agreement processing failed) when that message is
            // empty, and returns false. On success an information box confirms the agreement.
            // Exceptions are rethrown unchanged, so callers must handle database errors
            // themselves.
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    if (cn.openDB() == false) return false;

                    cn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    cn.addParameter("terms_nid", this.terms_nid);
                    DataTable _table = cn.execDatatableProcedure("csp_Shop_Terms_Agreement");
                    var _result = new ObjProcedureResult(0, 0, "");
                    _result.setResult(_table);

                    if(_result.ResultCode != 1)
                    {
                        Lanlabex.Utility.KnDevexpressFunc.showMessage(!string.IsNullOrEmpty(_result.ResultMessage) ? _result.ResultMessage : "약관 동의 처리에 실패하였습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    
                    Lanlabex.Utility.KnDevexpressFunc.showMessage("약관 동의 처리되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return true;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 약관 리스트를 가지고 옴
        /// </summary>
        public static IEnumerable<ObjUserTerm> loadFromDB(string loginKey)
        {
            // Returns an empty sequence when the table is null or has no rows, or when an
            // exception is caught inside this block.
            try
            {
                using (ModelDBServer.MyDbConnection cn = ModelDBServer.getConnection())
                {
                    cn.addParameter("login_key", loginKey);
                    DataTable _table = cn.execDatatableProcedure("csp_Shop_Terms_List");
                    if (_table == null || _table.Rows.Count <= 0) return Enumerable.Empty<ObjUserTerm>();

                    // Select is deferred, so instances are built only when the caller enumerates,
                    // after the connection is disposed, from the DataTable still held in memory.
                    // Each enumeration builds new instances, and errors raised while enumerating
                    // fall outside this try. Call ToList on the result to keep one fixed set of
                    // instances.
                    return _table.AsEnumerable().Select((row) =>
                    {
                        var item = new ObjUserTerm();
                        item.setObj(row);
                        return item;
                    });
                }
            }
            catch (Exception) { return Enumerable.Empty<ObjUserTerm>(); }
        }
    }
}
