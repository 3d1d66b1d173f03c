/*
 * Shows a read-only export title and a thousands-grouped row count, and requires a non-blank
 * reason before it closes with OK. Callers show the dialog and read Memo afterwards; the reason is
 * stored trimmed only when the user confirms.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lanlabex.Utility;

namespace BelleNor.ShopUserPc.FormDialog
{
    public class FormDlgExportExcelConfirm : FormDlgBase
    {
        private string _memo;

        private IContainer components = null;
        private LabelControl LbMemoInfoText;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private LabelControl labelControl2;
        private SimpleButton BtnSave;
        private SimpleButton BtnClose;
        private TextEdit TbxTitle;
        private TextEdit TbxRowCount;
        private MemoEdit TbxMemo;

        public string Memo
        {
            // Memo stays null until Confirm succeeds, so after a cancel or close this returns an
            // empty string, not null.
            get { return _memo ?? ""; }
        }

        public FormDlgExportExcelConfirm(string title, int rowCount)
        {
            InitializeComponent();

            TbxTitle.Text = title;
            // "#,##0" groups thousands, so 1234567 displays as "1,234,567" with the current
            // culture's separator, and 0 displays as "0".
            TbxRowCount.Text = rowCount.ToString("#,##0");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Confirm();
        }

        private void Confirm()
        {
            // Whitespace-only input counts as empty, so the error message is shown and the dialog
            // stays open.
            if (TbxMemo.Text.Trim().Length <= 0)
            {
                KnDevexpressFunc.showMessage("엑셀 출력 사유를 입력해주세요.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _memo = TbxMemo.Text.Trim();

            // DialogResult is set before Close so that ShowDialog returns OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            LbMemoInfoText = new LabelControl();
            labelControl1 = new LabelControl();
            labelControl4 = new LabelControl();
            labelControl2 = new LabelControl();
            BtnSave = new SimpleButton();
            BtnClose = new SimpleButton();
            TbxTitle = new TextEdit();
            TbxRowCount = new TextEdit();
            TbxMemo = new MemoEdit();
            ((ISupportInitialize)TbxTitle.Properties).BeginInit();
            ((ISupportInitialize)TbxRowCount.Properties).BeginInit();
            ((ISupportInitialize)TbxMemo.Properties).BeginInit();
            SuspendLayout();
            // 
            // LbMemoInfoText
            // 
            LbMemoInfoText.AutoSizeMode = LabelAutoSizeMode.None;
            LbMemoInfoText.Location = new Point(126, 65);
            LbMemoInfoText.Name = "LbMemoInfoText";
            LbMemoInfoText.Size = new Size(204, 20);
            LbMemoInfoText.TabIndex = 6;
            LbMemoInfoText.Text = "※ 엑셀 출력 사유를 입력해주세요";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl1.Location = new Point(20, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(100, 20);
            labelControl1.TabIndex = 4;
            labelControl1.Text = "기능명";
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Options.UseTextOptions = true;
            labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl4.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl4.Location = new Point(20, 65);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new Size(100, 20);
            labelControl4.TabIndex = 4;
            labelControl4.Text = "사유";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Options.UseTextOptions = true;
            labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl2.AutoSizeMode = LabelAutoSizeMode.None;
            labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl2.Location = new Point(20, 39);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(100, 20);
            labelControl2.TabIndex = 4;
            labelControl2.Text = "출력 개수";
            // 
            // BtnSave
            // 
            BtnSave.AllowFocus = false;
            BtnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnSave.ImageOptions.Image = Properties.Resources.save_32x32;
            BtnSave.Location = new Point(19, 202);
            BtnSave.Name = "BtnSave";
            BtnSave.Size = new Size(160, 42);
            BtnSave.TabIndex = 4;
            BtnSave.Text = "저장";
            BtnSave.Click += BtnSave_Click;
            // 
            // BtnClose
            // 
            BtnClose.AllowFocus = false;
            BtnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnClose.ImageOptions.Image = Properties.Resources.close_32x32;
            BtnClose.Location = new Point(189, 202);
            BtnClose.Name = "BtnClose";
            BtnClose.Size = new Size(160, 42);
            BtnClose.TabIndex = 5;
            BtnClose.Text = "취소";
            BtnClose.Click += BtnClose_Click;
            // 
            // TbxTitle
            // 
            TbxTitle.Enabled = false;
            TbxTitle.Location = new Point(126, 14);
            TbxTitle.Name = "TbxTitle";
            TbxTitle.Properties.AutoHeight = false;
            TbxTitle.Properties.NullValuePrompt = "현재 비밀번호";
            TbxTitle.Properties.NullValuePromptShowForEmptyValue = true;
            TbxTitle.Size = new Size(224, 20);
            TbxTitle.TabIndex = 7;
            // 
            // TbxRowCount
            // 
            TbxRowCount.Enabled = false;
            TbxRowCount.Location = new Point(126, 40);
            TbxRowCount.Name = "TbxRowCount";
            TbxRowCount.Properties.AutoHeight = false;
            TbxRowCount.Properties.NullValuePrompt = "현재 비밀번호";
            TbxRowCount.Properties.NullValuePromptShowForEmptyValue = true;
            TbxRowCount.Size = new Size(224, 20);
            TbxRowCount.TabIndex = 9;
            // 
            // TbxMemo
            // 
            TbxMemo.Location = new Point(20, 91);
            TbxMemo.Name = "TbxMemo";
            TbxMemo.Properties.MaxLength = 200;
            TbxMemo.Size = new Size(330, 102);
            TbxMemo.TabIndex = 11;
            // 
            // FormDlgExportExcelConfirm
            // 
            Appearance.Options.UseFont = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(363, 256);
            Controls.Add(TbxMemo);
            Controls.Add(TbxRowCount);
            Controls.Add(TbxTitle);
            Controls.Add(BtnSave);
            Controls.Add(BtnClose);
            Controls.Add(LbMemoInfoText);
            Controls.Add(labelControl2);
            Controls.Add(labelControl4);
            Controls.Add(labelControl1);
            Font = new Font("굴림체", 9F);
            Name = "FormDlgExportExcelConfirm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "엑셀 출력 확인";
            ((ISupportInitialize)TbxTitle.Properties).EndInit();
            ((ISupportInitialize)TbxRowCount.Properties).EndInit();
            ((ISupportInitialize)TbxMemo.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
