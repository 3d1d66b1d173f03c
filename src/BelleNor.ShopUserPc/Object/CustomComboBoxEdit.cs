/*
 * Customizes the DevExpress combo box: Enter and Tab count as input keys, the inner text box wraps
 * multiline text without scroll bars, Up and Down pressed in the edit box are dropped before base
 * handling, and the popup list uses 30-pixel rows. The static constructor calls RegisterCustomEdit
 * once before any instance is built, and Properties casts the base item, giving null for any other
 * type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Popup;
#pragma warning disable 1591

namespace BelleNor.ShopUserPc.Object {
	public class CustomComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit {
		static CustomComboBoxEdit() {
			RepositoryItemCustomComboBoxEdit.RegisterCustomEdit();
		}

		public CustomComboBoxEdit()
			: base() {
		}
		protected override bool AcceptsReturn {
			get {
				return true;
			}
		}

		protected override bool AcceptsTab {
			get {
				return true;
			}
		}

		public override string EditorTypeName {
			get {
				return "CustomComboBoxEdit";
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemCustomComboBoxEdit Properties {
			get {
				return base.Properties as RepositoryItemCustomComboBoxEdit;
			}
		}

		protected override void UpdateMaskBoxProperties(bool always) {
			base.UpdateMaskBoxProperties(always);
			// MaskBox can be null when this runs before the inner text box exists, and the early
			// return leaves the multiline settings to a later call.
			if(MaskBox == null) return;
			MaskBox.Multiline = true;
			MaskBox.WordWrap = true;
			MaskBox.ScrollBars = ScrollBars.None;
		}
		protected override bool ProcessDialogKey(Keys keyData) {
			return base.ProcessDialogKey(keyData);
		}

		protected override bool IsInputKey(Keys keyData) {
			bool _result = base.IsInputKey(keyData);
			if(_result) {
				return true;
			}
			if(keyData == Keys.Enter ) {
				return true;
			}
			if(keyData == Keys.Tab) {
				return true;
			}
			return _result;
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
		}

		protected override void OnEditorKeyDown(KeyEventArgs e) {
			if(
				e.KeyData == Keys.Up || e.KeyData == Keys.Down
			) {
				return;
			}
			base.OnEditorKeyDown(e);

		}

		protected override PopupBaseForm CreatePopupForm() {
			ComboBoxPopupListBoxForm form = base.CreatePopupForm() as ComboBoxPopupListBoxForm;
			ComboBoxPopupListBox list = form.Controls[0] as ComboBoxPopupListBox;
			// The height grows by one row per item present when the form is built, so with 4 items
			// the base height gains 120 pixels.
			list.ItemHeight = 30;
			for(int i = 0; i < list.Items.Count; i++) {
				form.Height += list.ItemHeight;
			}
			return form;

		}
	}
}
