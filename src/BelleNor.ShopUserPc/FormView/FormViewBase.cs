using BelleNor.ShopUserPc;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormView
{
    //-------------------------------------------------------------
    // 기능 : 메인폼 안에 자식폼(TopLevel = false)으로 표시되는 화면들의 부모 클래스.
    //-------------------------------------------------------------
    public class FormViewBase : XtraForm
    {
        public enum VIEW_TYPE
        {
            NONE = 0,
            ORDER_TODAY_LIST,   // 배달 접수 목록
            CALL_ORDER_LIST,    // 전화 주문 목록
            TABLE_LIST,         // 테이블 목록
            STATISTICS,         // 매출 통계
            NOTICE_LIST,        // 공지사항
        }

        /// <summary>
        /// Null until setBaseFormData is called with a main form.
        /// </summary>
        protected FormMain m_form_parent = null;

        public FormViewBase()
        {
        }

        //-------------------------------------------------------------
        // 기능 : 메인폼과 화면 종류를 기억하고, 자식폼 형태로 설정한다.
        //-------------------------------------------------------------
        protected void setBaseFormData(FormMain _parent, VIEW_TYPE _type)
        {
            m_form_parent = _parent;

            // A null parent leaves the designer's border and taskbar settings. Only an embedded
            // view becomes borderless and has no taskbar entry.
            if (null != _parent)
            {
                this.ShowInTaskbar = false;
                this.ControlBox = false;
                this.FormBorderStyle = FormBorderStyle.None;
            }
        }
    }
}
