/*
 * Tests how the shop program starts and logs in. Two tests launch the program as a separate
 * process and wait for windows by their titles. The other two work through the shared fixture: one
 * checks the session AppCore.Instance already holds for shop01, and one sends a login request with
 * a wrong password.
 */
using System.Data;
using System.IO;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.Object;
using Xunit;

namespace ShopUserPc.Tests
{
    /// <summary>
    /// Placing the class in the "program" collection gives it the shared ProgramFixture and keeps
    /// it from running in parallel with other tests in that collection.
    /// </summary>
    [Collection("program")]
    public class StartAndLoginTests
    {
        private readonly ProgramFixture m_program;

        public StartAndLoginTests(ProgramFixture _program)
        {
            m_program = _program;
        }

        [Fact]
        public void StartFindsTenantAndVersionAndShowsTheLogin()
        {
            using (var program = ProgramRun.Start(ProgramFixture.TestFolder))
                Assert.True(program.WaitForWindow("CalvezoShopPC 로그인"));
        }

        [Fact]
        public void UnknownTenantKeyStopsWithItsMessage()
        {
            string folder = ProgramRun.CopyProgram();
            // Writing an unmatched key into the tenant file should make startup show a notice
            // window instead of the login.
            File.WriteAllText(Path.Combine(folder, "DevExtraEnviroment.XData.bin"), "NO_SUCH_TENANT_KEY");
            using (var program = ProgramRun.Start(folder))
            {
                Assert.True(program.WaitForWindow("알림"));
                // Enter dismisses the notice, and the test passes only if the process then exits.
                Assert.True(program.PressEnterAndWaitForExit());
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SeededShopLogsInAndGetsItsSessionAndDatabase()
        {
            ObjLoginUser user = AppCore.Instance.LoginUserObj;
            Assert.Equal("shop01", user.m_login_id);
            Assert.Equal(2001, AppCore.Instance.LoginUserShopID);
            Assert.False(string.IsNullOrEmpty(AppCore.Instance.LoginUserLoginKey));
            Assert.Contains("Initial Catalog=bellenor", AppCore.Instance.DbConnectionString);
            Assert.Equal("127.0.0.1", AppCore.Instance.SyncServerIP);
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServersMessage()
        {
            DataRow row = m_program.RequestLogin("shop01", "wrong");
            var result = new ObjProcedureResult();
            // setResult reads the returned row's table and gives false for the refused login,
            // leaving the server's text in ResultMessage.
            Assert.False(result.setResult(row.Table));
            Assert.Equal("아이디 또는 비밀번호가 일치하지 않습니다.", result.ResultMessage);
        }
    }
}
