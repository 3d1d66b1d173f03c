namespace BelleNor.ShopUserPc.Model
{
    /// <summary>
    /// 주소 / 키워드 / 좌표 검색 결과 한 건 (ModelWebMapSearchAPI)
    /// (Model 이름공간 : 쓰는 네 파일 모두 BelleNor.ShopUserPc.Model 을 가져오고, 둘은 Object 를 가져오지 않음)
    /// </summary>
    public class ObjWebMapSearchResult
    {
        /// <summary>
        /// x and y stay 0 when the response omits them or they can't be read as numbers.
        /// </summary>
        public double x = 0;                    // 경도 (crypt x)
        public double y = 0;                    // 위도 (crypt y)
        public string address = "";             // 지번 주소
        public string road_address = "";        // 도로명 주소
        public string name = "";                // 장소(건물) 이름
        public string address_detail = "";      // 검색어 중 찾은 주소 뒤의 상세 주소 (동/호수 등)
    }
}
