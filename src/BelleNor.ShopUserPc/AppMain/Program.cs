using System;
using System.Windows.Forms;

using Snc.PcLibrary;

namespace BelleNor.ShopUserPc.AppMain
{
    static class Program
    {
        /// <summary>
        /// 프로그램 시작점 : 기본 데이터 로딩 → 구동모드 (업데이트 / 로그인) 결정 → 실행
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                AppCore.Instance.LoadAppCoreBaseData();

                ApplicationContext context = AppCore.Instance.InitializeInstance();
                // A null context means there is nothing to run, so Main returns and the process
                // exits.
                if (context != null)
                {
                    Application.Run(context);
                }
            }
            catch (Exception ex)
            {
                // 안내 메시지는 AppCore 에서 이미 표시함 (테넌트 정보 없음 등)
                KnLog.writeLog("[Program] " + ex);
            }
        }
    }
}
