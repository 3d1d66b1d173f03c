using System;
using System.Windows.Forms;

namespace Lanlabex.Utility
{
    /// <summary>
    /// 객체가 살아 있는 동안 폼에 대기 커서 표시 (using 블록)
    /// </summary>
    public class KnFormWaitCursors : IDisposable
    {
        private readonly Control m_form;
        private readonly Cursor m_old_cursor;

        public KnFormWaitCursors(Control _form)
        {
            m_form = _form;
            m_old_cursor = _form.Cursor;
            _form.Cursor = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
        }

        public void Dispose()
        {
            // UseWaitCursor is application-wide, so this clears it even while another instance is
            // still alive.
            Application.UseWaitCursor = false;
            // The old cursor is not restored if the form was closed inside the using block.
            if (!m_form.IsDisposed)
                m_form.Cursor = m_old_cursor;
        }
    }

    /// <summary>
    /// 자식 폼을 부모 폼의 가운데에 위치
    /// </summary>
    public class KnFormLocateCenter
    {
        public KnFormLocateCenter(Form _parent, Form _child)
        {
            // The form is positioned when this object is constructed; the object keeps no state.
            KnUtil.setDlgLocationParentCenter(_parent, _child);
        }
    }
}
