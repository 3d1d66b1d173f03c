/*
 * Defines the nested types used by the partial call-entry dialog class: the callback kinds and the
 * delegate that carries one of them with a long key, the right-hand tab indices, and the menu sort
 * orders.
 */
using Lanlabex.Utility;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using System.Windows.Forms;

namespace BelleNor.ShopUserPc.FormDialog
{
	/// <summary>
	/// 콜입력
	/// </summary>
	[System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
	public partial class FormDlgCallOrderAdd : FormDlgBase
	{
		#region 델리게이트
		public enum CALLBACK_TYPE
		{
			/// <summary>
			/// 슬롯전환
			/// </summary>
			CHANGE_OBJ = 0,
			MOVE_MAP_POS,
			SEARCH_MAP,
			CHANGE_CID,

			MIN_LIST,
		}
		/// <summary>
		/// Each callback passes one CALLBACK_TYPE value together with a long key.
		/// </summary>
		public delegate void DlgOrderCallbackFunc(CALLBACK_TYPE _type, long _key);
		#endregion 델리게이트
		/// <summary>
		/// Both members have explicit values, 0 and 1.
		/// </summary>
		public enum RIGHT_TAB_INDEX
		{
			MENU = 0,
			ADDRESS = 1,
		}
		public enum MENU_SORT_SEQ
		{
			INDEX = 0,
			NAME = 1,
		}
	}
}
