namespace BelleNor.ShopUserPc.Model.LocalSetup
{
    /// <summary>
    /// 로컬 설정 PROGRAM_SETUP 섹션의 키 이름
    /// </summary>
    public static class ProgramSetup
    {
        /// <summary>
        /// Stored key text. Renaming it leaves values already saved under the old key unread.
        /// </summary>
        public const string GRID_FONT_SIZE = "grid_font_size";
    }
}
