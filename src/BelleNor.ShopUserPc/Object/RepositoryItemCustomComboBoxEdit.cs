using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace BelleNor.ShopUserPc.Object {
	/// <summary>
	/// CustomComboBoxEdit 의 속성(Properties) : 에디터 등록 후 CustomComboBoxEdit 가 이 형식으로 생성
	/// </summary>
	public class RepositoryItemCustomComboBoxEdit : RepositoryItemComboBox {
		/// <summary>
		/// Name the editor is registered under; RegisterCustomEdit links it to the editor and
		/// repository item types.
		/// </summary>
		public const string CustomEditName = "CustomComboBoxEdit";

		/// <summary>
		/// Call once, before any CustomComboBoxEdit is created. Each call adds another registry
		/// entry.
		/// </summary>
		public static void RegisterCustomEdit() {
			EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomEditName, typeof(CustomComboBoxEdit), typeof(RepositoryItemCustomComboBoxEdit)));
		}
	}
}
