/*
 * Lets a user paste customer rows into a spreadsheet, look up coordinates for each address, and
 * send the rows to the database in two stages. InitDlgControls binds a one-row table of captions
 * so the sheet starts with headers. The coordinate button reads the used range back into
 * m_dataTable, renames its columns to field names and fills coordinates row by row through
 * setLocateCoordinate, searchCoordByAddressList and removeAddressDetailPart. m_dataTable is the
 * state the buttons share: the temp-table upload refuses to run until it exists. The final copy
 * then runs a stored procedure keyed by the login key, after that upload has filled the temp
 * table. Each of the three button handlers first requires a nonzero shop id and shop coordinates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;

namespace BelleNor.ShopUserPc.FormDialog
{
    public partial class FormDlgCustomerUpload : DevExpress.XtraEditors.XtraForm
    {
        private Int32 m_company_id = 0;
        private Int32 m_shop_id = 0;
        /// <summary>
        /// Shop coordinates used as the reference point when an address search returns several
        /// candidates; zero means none is set, and the button handlers then refuse to run.
        /// </summary>
        private double m_shop_locate_x = 0;
        private double m_shop_locate_y = 0;

        /// <summary>
        /// Holds the sheet rows after the coordinate button runs; stays null until then, which the
        /// upload button checks.
        /// </summary>
        private DataTable m_dataTable = null;
        private int m_progressbar_cur_value = 0;

        /// <summary>
        /// A zero company or shop id falls back to the logged-in user's values; the shop
        /// coordinates are replaced by the login shop's coordinates only when the shop id was zero,
        /// so a caller passing a shop id must pass its coordinates too.
        /// </summary>
        public FormDlgCustomerUpload(Form _parent, int _company_id, int _shop_id, double _shop_locate_x, double _shop_locate_y)
        {
            InitializeComponent();

            m_company_id = _company_id;
            if (_company_id == 0) m_company_id = AppCore.Instance.LoginUserCompanyID;

            m_shop_id = _shop_id;
            m_shop_locate_x = _shop_locate_x;
            m_shop_locate_y = _shop_locate_y;
            if (m_shop_id == 0)
            {
                m_shop_id = AppCore.Instance.LoginUserShopID;
                m_shop_locate_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
                m_shop_locate_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
            }

            InitDlgControls();
            KnUtil.setDlgLocationParentCenter(_parent, this);
        }

        public void InitDlgControls()
        {
            // Without an active worksheet nothing is bound and the sheet stays blank.
            DevExpress.Spreadsheet.Worksheet worksheet = spreadsheetControl.Document.Worksheets.ActiveWorksheet;
            if (worksheet == null) return;
            DataTable dataTable = new DataTable("Products");
            dataTable.Columns.Add("고객전화", typeof(System.String));
            dataTable.Columns.Add("고객주소", typeof(System.String));
            dataTable.Columns.Add("주소상세", typeof(System.String));
            dataTable.Columns.Add("고객코드", typeof(System.String));
            dataTable.Columns.Add("고객명", typeof(System.String));
            dataTable.Columns.Add("주문횟수", typeof(System.String));
            dataTable.Columns.Add("최초주문일시", typeof(System.String));
            dataTable.Columns.Add("최근주문일시", typeof(System.String));
            dataTable.Columns.Add("주소경도", typeof(System.String));
            dataTable.Columns.Add("주소위도", typeof(System.String));
            dataTable.Columns.Add("도로명주소", typeof(System.String));
            dataTable.Columns.Add("변환주소확인", typeof(System.String));
            // The single data row repeats the captions, so they show as the first sheet row; the
            // coordinate button later reads that row back as column names.
            dataTable.Rows.Add("고객전화", "고객주소", "주소상세", "고객코드", "고객명", "주문횟수", "최초주문일시", "최근주문일시", "주소경도", "주소위도", "도로명주소", "변환주소확인");

            worksheet.DataBindings.Clear();
            // Binding at row 0, column 0 puts the caption row at the sheet's top-left, which is
            // where GetUsedRange later starts reading.
            worksheet.DataBindings.BindToDataSource(dataTable, 0, 0);
            worksheet.DefaultColumnWidth = 300f;
            worksheet.Columns[1].ColumnWidth = 400;
            worksheet.Columns[2].ColumnWidth = 400;
        }

        private void ctr_btn_set_locate_xy_Click(object sender, EventArgs e)
        {
            // Any one of shop id, x or y being zero stops the lookup, because the
            // nearest-candidate choice measures distance from the shop.
            if ((0 == this.m_shop_id) ||
                (0 == this.m_shop_locate_x) ||
                (0 == this.m_shop_locate_y))
            {
                KnDevexpressFunc.showMessage("상점의 좌표가 없습니다. 정확한 고객의 위치를 저장히기 위해 먼저 \r\n상점의 주소를 입력하여 좌표가 입력 되게 해 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            DevExpress.Spreadsheet.Worksheet worksheet = spreadsheetControl.Document.Worksheets.ActiveWorksheet;

            var cellRange = worksheet.GetUsedRange();
            this.m_dataTable = new DataTable();
            // Passing true makes the first row of the used range the column names, so a user must
            // keep the caption row intact or the renames below throw on a missing column.
            this.m_dataTable = worksheet.CreateDataTable(cellRange, true);
            this.m_dataTable.Columns["고객전화"].ColumnName = "tel_num";
            this.m_dataTable.Columns["고객주소"].ColumnName = "locate_address";
            this.m_dataTable.Columns["주소상세"].ColumnName = "locate_memo";
            this.m_dataTable.Columns["고객코드"].ColumnName = "customer_num";
            this.m_dataTable.Columns["고객명"].ColumnName = "customer_name";
            this.m_dataTable.Columns["주문횟수"].ColumnName = "order_count_accept";
            this.m_dataTable.Columns["최초주문일시"].ColumnName = "reg_datetime";
            this.m_dataTable.Columns["최근주문일시"].ColumnName = "upd_datetime";
            this.m_dataTable.Columns["주소경도"].ColumnName = "locate_crypt_x";
            this.m_dataTable.Columns["주소위도"].ColumnName = "locate_crypt_y";
            this.m_dataTable.Columns["도로명주소"].ColumnName = "locate_alternative_address";
            this.m_dataTable.Columns["변환주소확인"].ColumnName = "tran_locate_address";
            // Starts at 1 to skip the caption row; cells are copied by column index, so the
            // sheet's column order must match the twelve renamed columns.
            for (int row = 1; row < cellRange.RowCount; row++)
            {
                DataRow dr = this.m_dataTable.NewRow();
                for (int col = 0; col < cellRange.ColumnCount; col++)
                {
                    dr[col] = worksheet.Cells[row, col].DisplayText;
                }
                this.m_dataTable.Rows.Add(dr);
            }
            // Each row is geocoded on the UI thread, and Thread.Sleep adds 217 ms after each one,
            // so 100 rows add about 22 seconds on top of the searches while the dialog does not
            // respond.
            for (int row = 0; row < this.m_dataTable.Rows.Count; row++)
            {
                setLocateCoordinate(this.m_dataTable.Rows[row]);
                Thread.Sleep(217);
            }

            worksheet.DataBindings.Clear();
            // Rebinding at row 1 leaves the sheet's first row in place while the filled table,
            // coordinates included, is shown below it.
            worksheet.DataBindings.BindToDataSource(this.m_dataTable, 1, 0);
            cellRange.AutoFitColumns();
        }

        /// <summary>
        /// Builds a search string from address plus detail, picks coordinates, and writes x, y,
        /// road address and the search service's address back into the row; when nothing is found
        /// all four get 0 or empty strings.
        /// </summary>
        public void setLocateCoordinate(DataRow _dr)
        {
            String locate_address = _dr["locate_address"].ToString().Trim();
            String locate_memo =_dr["locate_memo"].ToString().Trim();
            double x = 0, y = 0;
            String road_address = "";
            String api_address = "";
            String findAddress = "";

            // The detail text is added only when the main address is non-empty, so a row with only
            // a detail gets no search at all.
            if (0 < locate_address.Trim().Length)
            {
                findAddress = locate_address;
                if (0 < locate_memo.Length)
                {
                    if (0 < findAddress.Length) findAddress += " ";
                    findAddress += locate_memo;
                }
            }

            // Both tests together only require the string to contain at least one space, so a
            // single-word address is never searched and keeps zero coordinates.
            if ((-1 < findAddress.IndexOf(" ")) && findAddress.Replace(" ", "").Length < findAddress.Trim().Length)
            {
                ///////////////////////////////////////////////////////////////////////////////
                // 지번주소 다중이 여러개 생기는 문제 때문에 지번주소의 경우
                // 상점의 좌표를 기준으로 가장 가까운 좌표 검색
                ///////////////////////////////////////////////////////////////////////////////
                var resultList = searchCoordByAddressList(findAddress);
                // With several candidates the one nearest the shop wins by the sum of x and y
                // differences; for a shop at (10, 20), candidates (11, 22) and (9, 20) score 3 and
                // 1, so the second is chosen.
                if ((null != resultList) && (resultList.Count > 1))
                {
                    ObjWebMapSearchResult finder = null;
                    double shop_locate_crypt_x = this.m_shop_locate_x;
                    double shop_locate_crypt_y = this.m_shop_locate_y;
                    double diff_ = -1;
                    double cur_diff_=0;
                    foreach (var it in resultList)
                    {
                        cur_diff_ = Math.Abs(it.x - shop_locate_crypt_x) + Math.Abs(it.y - shop_locate_crypt_y);
                        // The -1 start marks that no candidate has been scored yet, so the first
                        // one is always taken and later ones only on a strictly smaller distance.
                        if ((-1 == diff_) || (cur_diff_ < diff_))
                        {
                            diff_ = cur_diff_;
                            finder = it;
                        }
                    }

                    x = finder.x;
                    y = finder.y;
                    road_address = finder.road_address;
                    api_address = finder.address;
                }
                else
                {
                    // 상세주소 제외한 후 위 과정을 재실행.
                    if (null == resultList)
                    {
                        findAddress = removeAddressDetailPart(findAddress);
                        resultList = searchCoordByAddressList(findAddress);
                    }

                    // Reached with exactly one result, or with the retry's result list, whose
                    // first entry is taken without a distance check.
                    if ((null != resultList))
                    {
                        x = resultList[0].x;
                        y = resultList[0].y;
                        road_address = resultList[0].road_address;
                        api_address = resultList[0].address;
                    }
                }
            }

            _dr["locate_crypt_x"] = x;
            _dr["locate_crypt_y"] = y;
            _dr["locate_alternative_address"] = road_address;
            _dr["tran_locate_address"] = api_address;
        }

        /// <summary>
        /// Returns the search results as a list, or null when the service returns null or nothing,
        /// so callers test for null rather than for an empty list.
        /// </summary>
        public List<ObjWebMapSearchResult> searchCoordByAddressList(String _search_text, String _roadAddress="")
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                double center_x = AppCore.Instance.LoginShopObj.locate_crypt_x;
                double center_y = AppCore.Instance.LoginShopObj.locate_crypt_y;
                // The search is centred on the login shop's coordinates; when the dialog has no
                // shop id or both of those coordinates are zero, the company's coordinates are
                // used instead.
                if ((0 == m_shop_id) || ((0 == center_x) && (0 == center_y)))
                {
                    center_x = AppCore.Instance.LoginCompanyObj.m_locate_crypt_x;
                    center_y = AppCore.Instance.LoginCompanyObj.m_locate_crypt_y;
                }
                var retList = ModelWebMapSearchAPI.Instance.GetMapListApiResult(ModelWebMapSearchAPI.SearchType.Address, center_x, center_y, _search_text, _roadAddress, false);
                if ((null != retList) && (0 < retList.Count)) return retList.ToList();
                else return null;
            }
            finally
            {
                // The finally block restores the cursor even when the search call throws.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Keeps the words up to and including the first one that KnUtil.isDigit accepts once "-"
        /// and "번지" are removed; for "A 123-4 101" the word "123-4" becomes "1234", so "A 123-4" is
        /// returned.
        /// </summary>
        private String removeAddressDetailPart(String _address)
        {
            String[] divWords = _address.Split(new char[] {' '});

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            bool findFlag = false;
            for (int i = 0; i < divWords.Length; i++)
            {
                var digitWord = divWords[i].Replace("-", "").Replace("번지", "").Trim();
                if (KnUtil.isDigit(digitWord)) findFlag = true;

                if (0 < sb.Length) sb.Append(" ");
                sb.Append(divWords[i]);

                if (findFlag) return sb.ToString();
            }

            // When no word passes the digit test the address comes back unchanged, so the retry
            // repeats the same search.
            return _address;
        }

        private void ctr_btn_upload_to_db_temp_table_Click(object sender, EventArgs e)
        {
            // The coordinate button must have run first, since it alone creates m_dataTable.
            if (null == this.m_dataTable)
            {
                KnDevexpressFunc.showMessage("데이터가 저장된 테이블이 없습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            if ((0 == this.m_shop_id) ||
                (0 == this.m_shop_locate_x) ||
                (0 == this.m_shop_locate_y))
            {
                KnDevexpressFunc.showMessage("상점의 좌표가 없습니다. 정확한 고객의 위치를 저장히기 위해 먼저 \r\n\r\n 상점의 주소를 입력하여 좌표가 입력 되게 해 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            if (DialogResult.No == KnDevexpressFunc.showMessage("고객정보를 DB의 고객업로드 임시 테이블에 업로드 하시겠습니까? \r\n\r\n 전화번호 및 변환된 좌표가 있는 경우만 업로드 됩니다.", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;

            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                if (db.openDB())
                {
                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    // Clears this login's rows in the temp table before inserting, so each upload
                    // replaces the previous one rather than adding to it.
                    db.execNoneProcedure("csp_CustomerUpload_ClearList");
                }
            }

            int uploadCnt = 0;
            // One object is reused for every row; initObj is called first in each pass so values
            // from the previous row are not carried over.
            var objCustomerUpload = new Object.ObjCustomerUpload();
            for (int run_row = 0; run_row < this.m_dataTable.Rows.Count; run_row++)
            {
                objCustomerUpload.initObj();
                objCustomerUpload.m_shop_id = this.m_shop_id;
                objCustomerUpload.m_tel_num = this.m_dataTable.Rows[run_row]["tel_num"].ToString();
                // Coordinates were stored in the rows as doubles and are read back here through
                // their text form.
                objCustomerUpload.m_locate_crypt_x = KnUtil.parseDouble(this.m_dataTable.Rows[run_row]["locate_crypt_x"].ToString());
                objCustomerUpload.m_locate_crypt_y = KnUtil.parseDouble(this.m_dataTable.Rows[run_row]["locate_crypt_y"].ToString());
                objCustomerUpload.m_locate_address = this.m_dataTable.Rows[run_row]["locate_address"].ToString();
                objCustomerUpload.m_locate_alternative_address = this.m_dataTable.Rows[run_row]["locate_alternative_address"].ToString();
                objCustomerUpload.m_locate_memo = this.m_dataTable.Rows[run_row]["locate_memo"].ToString();
                objCustomerUpload.m_customer_num = this.m_dataTable.Rows[run_row]["customer_num"].ToString();
                objCustomerUpload.m_customer_name = this.m_dataTable.Rows[run_row]["customer_name"].ToString();
                objCustomerUpload.m_order_count_accept = KnUtil.parseInt32(this.m_dataTable.Rows[run_row]["order_count_accept"].ToString());
                objCustomerUpload.m_reg_datetime = KnUtil.parseDateTime(this.m_dataTable.Rows[run_row]["reg_datetime"].ToString());
                objCustomerUpload.m_upd_datetime = KnUtil.parseDateTime(this.m_dataTable.Rows[run_row]["upd_datetime"].ToString());

                if (objCustomerUpload.m_shop_id == 0) objCustomerUpload.m_shop_id = this.m_shop_id;
                // Dashes and spaces are stripped before the length test, so "02-123-4567" becomes
                // "021234567", 9 characters, and passes.
                objCustomerUpload.m_tel_num = objCustomerUpload.m_tel_num.Replace("-", "").Replace(" ", "");
                objCustomerUpload.m_locate_address = objCustomerUpload.m_locate_address.Trim();
                objCustomerUpload.m_locate_alternative_address = objCustomerUpload.m_locate_alternative_address.Trim();
                objCustomerUpload.m_locate_memo = objCustomerUpload.m_locate_memo.Trim();

                // 고객전화가 없으면 제외
                // 또 해당 주소의 좌표를 설정하지 못한경우도 제외
                if ((6 < objCustomerUpload.m_tel_num.Length) 
                    && ((0 != objCustomerUpload.m_locate_crypt_x) && (0 != objCustomerUpload.m_locate_crypt_y)))
                {
                    objCustomerUpload.saveToDB();
                    uploadCnt++;
                }
            }

            // The count shown is the number of rows saved, not the number of rows in the sheet.
            KnDevexpressFunc.showMessage(String.Format("임시 테이블에 총 {0} 건 업로드 하였습니다.", uploadCnt), "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ctr_btn_copy_to_customer_table_Click(object sender, EventArgs e)
        {
            // The same shop-coordinate check as the other buttons; this handler does not look at
            // m_dataTable, since it works on the temp table.
            if ((0 == this.m_shop_id) ||
                (0 == this.m_shop_locate_x) ||
                (0 == this.m_shop_locate_y))
            {
                KnDevexpressFunc.showMessage("상점의 좌표가 없습니다. 정확한 고객의 위치를 저장히기 위해 먼저 \r\n상점의 주소를 입력하여 좌표가 입력 되게 해 주십시오.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            if (DialogResult.No == KnDevexpressFunc.showMessage("운영 테이블에 고객 데이터를 저장 하시겠습니까?", "알림", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;

            using (ModelDBServer.MyDbConnection db = ModelDBServer.getConnection())
            {
                if (db.openDB())
                {
                    db.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                    // The stored procedure works from the temp table rows under this login key, so
                    // it relies on the upload button having filled that table first.
                    db.execNoneProcedure("csp_CustomerUpload_Execute");
                }
            }

            KnDevexpressFunc.showMessage("운영 테이블에 저장 완료 되었습니다.", "알림", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void startProgressbarTimer(int _min, int _max)
        {
            stopProgressbarTimer();

            m_progressbar_cur_value = 0;
            initProgressbar(_min, _max);

            timerProc.Enabled = true;
            timerProc.Interval = 500;
            timerProc.Tick += onTimerCheckProgressbar;
            timerProc.Start();
        }

        private void stopProgressbarTimer()
        {
            timerProc.Stop();
            timerProc.Enabled = false;
            timerProc.Tick -= onTimerCheckProgressbar;
        }

        private void onTimerCheckProgressbar(object sender, EventArgs e)
        {
            this.Invoke((MethodInvoker)(() => {   // 프로그레스 바 처리 (쓰레드 처리)
                setProgressbarStep(m_progressbar_cur_value);
            }));
        }

        private void initProgressbar(int _min, int _max)
        {
            this.progressBarDoing.Value = 0;
            this.progressBarDoing.Style = System.Windows.Forms.ProgressBarStyle.Blocks;
            this.progressBarDoing.Minimum = _min;
            this.progressBarDoing.Maximum = _max;
        }

        private void setProgressbarStep(int _step)
        {
            this.progressBarDoing.Step = _step;
            this.progressBarDoing.PerformStep();
        }
    }
}
