using DevExpress.XtraEditors;
using Lanlabex.Utility;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
    //-------------------------------------------------------------
    // 기능 : 다이얼로그 → 부모(호출한 폼) 콜백.
    //        _who : 콜백을 보낸 다이얼로그 종류, _obj : 전달 데이터
    //-------------------------------------------------------------
    public delegate void MyCallbackFunc(FormDlgBase.DLG_TYPE _who, object _obj);

    //-------------------------------------------------------------
    // 기능 : 다이얼로그 공통 부모 클래스.
    //        부모 폼, 콜백, 다이얼로그 종류를 보관하고,
    //        테두리 없는(캡션 없는) 다이얼로그 스타일을 제공한다.
    //-------------------------------------------------------------
    public class FormDlgBase : XtraForm
    {
        public enum DLG_TYPE
        {
            TYPE_NORMAL = 0,
            CALL_ORDER_ADD,         // 전화 주문 등록
            CALL_AMOUNT,            // 전화 주문 - 금액 입력
            CALL_DISCOUNT,          // 전화 주문 - 할인 입력
            CALL_QTY,               // 전화 주문 - 수량 입력
            DELIVERY_ORDER_ADD,     // 배달 접수
            ONECLICK_ORDER,         // 원클릭 배달 접수
            OPTIMIZATION,           // 최적화
            SCREEN_SETTING,         // 화면 설정
            TABLE_ADD,              // 테이블 주문
            TALK_MESSAGE_TO_COMPANY,// 대리점 메세지
            NOTICE_LOAD,            // 시작시 공지 팝업
        }

        private static readonly Color BORDER_COLOR = Color.FromArgb(0x8c, 0x8c, 0x8c);

        protected Form m_parent_form = null;
        protected MyCallbackFunc m_callback_func = null;
        protected DLG_TYPE m_dlg_type = DLG_TYPE.TYPE_NORMAL;

        private bool m_is_border_none = false;
        private bool m_is_dragging = false;
        private Point m_drag_start_cursor;
        private Point m_drag_start_location;

        public FormDlgBase()
        {
        }

        //-------------------------------------------------------------
        // 기능 : 부모 폼, 콜백, 다이얼로그 종류를 기억한다.
        //        부모가 있으면 부모 중앙에, 없으면 화면 중앙에 표시한다.
        //-------------------------------------------------------------
        protected void setBaseFormData(Form _parent, MyCallbackFunc _callback, DLG_TYPE _type)
        {
            m_parent_form = _parent;
            m_callback_func = _callback;
            m_dlg_type = _type;

            if (null != _parent)
            {
                // Show() / ShowDialog() 어느 쪽으로 열어도 부모 중앙에 오도록 위치를 직접 정한다.
                KnUtil.setDlgLocationParentCenter(_parent, this);
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        //-------------------------------------------------------------
        // 기능 : 캡션 없는 다이얼로그 스타일로 설정한다.
        //        (테두리 없음, 1픽셀 외곽선, 창 본문을 끌어 이동)
        //-------------------------------------------------------------
        protected void setBaseFormBorderNone(Form _parent, MyCallbackFunc _callback, DLG_TYPE _type)
        {
            setBaseFormData(_parent, _callback, _type);

            m_is_border_none = true;
            // Set after setBaseFormData, so the drag and outline code keys off m_is_border_none
            // from here on.
            this.FormBorderStyle = FormBorderStyle.None;
            this.ControlBox = false;
            // KeyPreview lets the form see key presses before its child controls. DoubleBuffered
            // cuts flicker while the window is dragged and repainted.
            this.KeyPreview = true;
            this.DoubleBuffered = true;
            // Repaint so the one-pixel outline appears at once.
            this.Invalidate();
        }

        //-------------------------------------------------------------
        // 기능 : 보관된 콜백에 다이얼로그 종류와 데이터를 전달한다.
        //-------------------------------------------------------------
        protected void sendCallback(object _obj)
        {
            // A local copy keeps the null check and the call on the same delegate even if the
            // field is reassigned meanwhile.
            MyCallbackFunc callback = m_callback_func;
            if (null == callback)
                return;

            // Invoke needs a created handle. With no handle, or when already on the parent's
            // thread, the callback runs directly. Invoke waits until the callback has finished.
            if ((null != m_parent_form) && m_parent_form.IsHandleCreated && m_parent_form.InvokeRequired)
            {
                m_parent_form.Invoke(new MethodInvoker(delegate () { callback(m_dlg_type, _obj); }));
            }
            else
            {
                callback(m_dlg_type, _obj);
            }
        }

        //-------------------------------------------------------------
        // 기능 : 테두리 없는 다이얼로그는 본문을 끌어서 이동한다.
        //-------------------------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Dragging starts only in the normal window state, so a maximized or minimized dialog
            // is never moved.
            if (m_is_border_none && (MouseButtons.Left == e.Button) && (FormWindowState.Normal == this.WindowState))
            {
                m_is_dragging = true;
                m_drag_start_cursor = Cursor.Position;
                m_drag_start_location = this.Location;
                // Capture keeps mouse events coming after the cursor leaves the form during a fast
                // drag.
                this.Capture = true;
            }
        }

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        //-------------------------------------------------------------
        // 기능 : 제목줄 컨트롤(_caption)을 끌어서 다이얼로그를 이동한다.
        //        Windows 는 캡션 끌기 메시지로, user32 를 쓸 수 없으면 직접 끈다.
        //-------------------------------------------------------------
        protected void dragFormByCaption(Control _caption)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // If user32 cannot be reached, the exception is swallowed and the manual drag
                // below takes over.
                try
                {
                    // Releasing capture first lets the system run its own caption drag until the
                    // button is released.
                    ReleaseCapture();
                    SendMessage(Handle, 0xA1, 0x2, 0);  // WM_NCLBUTTONDOWN, HT_CAPTION
                    return;
                }
                catch (Exception)
                {
                }
            }

            if (_caption == null)
                return;

            m_is_dragging = true;
            m_drag_start_cursor = Cursor.Position;
            m_drag_start_location = this.Location;
            // Declared as null first so each lambda can refer to itself and unsubscribe on
            // release.
            MouseEventHandler on_move = null;
            MouseEventHandler on_up = null;
            // Forwards to the form's handler, which reads the screen cursor position, so the
            // caption-relative coordinates in e do not matter.
            on_move = (s, e) => OnMouseMove(e);
            on_up = (s, e) =>
            {
                m_is_dragging = false;
                _caption.Capture = false;
                _caption.MouseMove -= on_move;
                _caption.MouseUp -= on_up;
            };
            _caption.MouseMove += on_move;
            _caption.MouseUp += on_up;
            _caption.Capture = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_is_dragging)
            {
                Point cur = Cursor.Position;
                // The move is measured in screen coordinates. Example: location (100, 50), cursor
                // from (300, 200) to (320, 190) → new location (120, 40).
                this.Location = new Point(m_drag_start_location.X + (cur.X - m_drag_start_cursor.X),
                                          m_drag_start_location.Y + (cur.Y - m_drag_start_cursor.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (m_is_dragging)
            {
                m_is_dragging = false;
                this.Capture = false;
            }
        }

        //-------------------------------------------------------------
        // 기능 : 테두리 없는 다이얼로그의 외곽선
        //-------------------------------------------------------------
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (m_is_border_none)
            {
                using (Pen pen = new Pen(BORDER_COLOR))
                {
                    // One is subtracted because DrawRectangle covers one pixel more than its size,
                    // which would clip the right and bottom edges.
                    e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The outline follows the current size, so a resize must repaint the whole area or old
            // edges remain.
            if (m_is_border_none)
                this.Invalidate();
        }
    }
}
