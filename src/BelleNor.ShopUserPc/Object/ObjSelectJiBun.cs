using System;


namespace BelleNor.ShopUserPc.Object
{
	/*-------------------------------------------------------------
	 * ObjSelectJiBun 객체정의
	 -------------------------------------------------------------*/

	/// <summary>
	/// 지번 주소 선택 컨트롤 (UCAddressJiBun) 에서 고른 주소
	/// </summary>
	public class ObjSelectJiBun
	{
		/// <summary>
		/// All fields default to 0 or an empty string, so an unfilled selection reads as a 지번 entry
		/// (gubun 0) at coordinates 0,0.
		/// </summary>
		public System.Int32 gubun = 0;					// 구분 (0 지번, 1 도로명, 2 건물)
		public System.String locate_name = "";			// 도착지명
		public System.String building_name = "";		// 건물명
		public System.String address_name = "";			// 지번 주소
		public System.String road_address_name = "";	// 도로명 주소
		public System.Double x = 0;						// 경도
		public System.Double y = 0;						// 위도
	}
}
