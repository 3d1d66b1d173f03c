/*
 * Popup for renaming a table, prefilled with the current caption. Save normalizes the text,
 * rejects an empty result, and passes the new name with the control name to the parent list's
 * caption_name before closing with OK. KeyPreview lets Enter and Escape act as save and cancel
 * from any control.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Lanlabex.Utility;

using BelleNor.ShopUserPc.FormView;

namespace BelleNor.ShopUserPc.FormPopup
{
    /// <summary>
    /// 테이블 이름 바꾸기 팝업. [저장] 이면 FormViewTableList.caption_name(새 이름, 컨트롤 이름) 으로 바꾸고 저장한다.
    /// </summary>
    public partial class FormPopupTableName : XtraForm
    {
        private readonly FormViewTableList m_view_table_list;
        private readonly string m_control_name;

        public FormPopupTableName(FormViewTableList _parent, string _control_name, string _caption_name)
        {
            InitializeComponent();

            this.ShowInTaskbar = false;
            this.KeyPreview = true;

            m_view_table_list = _parent;
            // Null is turned into an empty string, so caption_name never receives null.
            m_control_name = _control_name ?? "";

            textedit_table_name.Text = _caption_name ?? "";
            // The whole caption is selected so typing replaces it.
            textedit_table_name.SelectAll();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            string name = KnUtil.parseNormalString(textedit_table_name.Text);
            // An empty name keeps the dialog open and moves focus back to the text box.
            if (name.Length == 0)
            {
                KnDevexpressFunc.showMessage("테이블 이름을 입력하세요.", MessageBoxIcon.Warning);
                textedit_table_name.Focus();
                return;
            }

            // Without a parent, no rename happens, but the dialog still closes with OK.
            if (m_view_table_list != null)
            {
                m_view_table_list.caption_name(name, m_control_name);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormPopupTableName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The key is marked handled before saving or cancelling.
                e.Handled = true;
                button_save_Click(sender, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                button_cancel_Click(sender, EventArgs.Empty);
            }
        }
    }
}
