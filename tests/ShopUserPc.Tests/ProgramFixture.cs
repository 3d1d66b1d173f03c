using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Object;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

// one test at a time: the program's code shares one AppCore, and serial-port start-up reads are timing-sensitive
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestFramework("ShopUserPc.Tests.OneUiThreadFramework", "ShopUserPc.Tests")]

namespace ShopUserPc.Tests
{
    /// <summary>
    /// The program as it runs after the start: AppCore initialised from the tenant file and the stand-in server
    /// (the test command starts MariaDB and the server), logged in as the seeded shop through FormDlgLogin's login call.
    /// Tests of this collection share AppCore's one instance and run one after another.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public const string LoginId = "shop01";
        public const string LoginPw = "shop01!";

        public ProgramFixture()
        {
            // serial-port and sync tests leave pool threads blocked in reads; Mono's web requests wait for pool threads
            System.Threading.ThreadPool.SetMinThreads(64, 64);
            // InitializeInstance reads the tenant file beside the running program, which here is the test host:
            // its steps after that, with the tenant file of the program's build beside the tests.
            AppCore app = AppCore.Instance;
            typeof(AppCore).GetProperty("ApplicationBrandCode").SetValue(app, File.ReadAllText(Path.Combine(TestFolder, "DevExtraEnviroment.XData.bin")).Trim());
            typeof(AppCore).GetMethod("RefreshTenantUrlInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app, null);
            LoginForm = (FormDlgLogin)app.SetAppMode(AppCore.ApplicationLaunchMode.Login).MainForm;
            LoginForm.Hide();
            DataRow row = RequestLogin(LoginId, LoginPw);
            ObjLoginUser user = AppCore.Instance.LoginUserObj;
            user.setObj(row);
            AppCore.Instance.SetDbConnectionString(user.m_db_ip, user.m_db_port, user.m_db_name, user.m_db_user, user.m_db_pwd);
        }

        public FormDlgLogin LoginForm { get; }

        public static string TestFolder => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>The checkout the tests were built in: the first folder above them with BelleNor.ShopUserPc.csproj.</summary>
        public static string CheckoutFolder
        {
            get
            {
                string dir = TestFolder;
                while (!File.Exists(Path.Combine(dir, "BelleNor.ShopUserPc.csproj")))
                    dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>FormDlgLogin's own login request (REST /legacy/object, csp_ShopUser_Login): the result row.</summary>
        public DataRow RequestLogin(string _id, string _pw)
        {
            return (DataRow)typeof(FormDlgLogin).GetMethod("requestLogin", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(LoginForm, new object[] { _id, _pw });
        }

        public void Dispose()
        {
            LoginForm.Close();
        }
    }

    /// <summary>
    /// Runs every test on one UI thread with a message loop, as the program runs its windows: libgdiplus (its pango
    /// lists) is corrupted when the main window and a test's dialogs draw on two threads at once.
    /// </summary>
    public sealed class OneUiThreadFramework : XunitTestFramework
    {
        public OneUiThreadFramework(IMessageSink _sink) : base(_sink)
        {
        }

        protected override ITestFrameworkExecutor CreateExecutor(AssemblyName _assembly)
        {
            return new Executor(_assembly, SourceInformationProvider, DiagnosticMessageSink);
        }

        private sealed class Executor : XunitTestFrameworkExecutor
        {
            public Executor(AssemblyName _assembly, ISourceInformationProvider _source, IMessageSink _sink) : base(_assembly, _source, _sink)
            {
            }

            protected override void RunTestCases(IEnumerable<IXunitTestCase> _cases, IMessageSink _sink, ITestFrameworkExecutionOptions _options)
            {
                var thread = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var runner = new XunitTestAssemblyRunner(TestAssembly, _cases, DiagnosticMessageSink, _sink, _options);
                    runner.RunAsync().ContinueWith(t =>
                    {
                        runner.Dispose();
                        Application.ExitThread();
                    }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
                    Application.Run();
                }) { IsBackground = true, Name = "UI" };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }
        }
    }

    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }

    /// <summary>
    /// Closes every message box the code under test shows (on the thread that shows it) and keeps their texts.
    /// </summary>
    public sealed class MessageBoxCatcher : IDisposable
    {
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };

        public List<string> Messages { get; } = new List<string>();

        public MessageBoxCatcher()
        {
            m_timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var texts = DrawnTexts(form).Concat(AllControls(form).Select(c => c.Text));
                    Messages.Add(string.Join("\n", texts.Where(t => !string.IsNullOrEmpty(t))));
                    form.Close();
                }
            };
            m_timer.Start();
        }

        /// <summary>The text of Mono's message box is drawn, not a control: it is in the form's string fields.</summary>
        internal static IEnumerable<string> DrawnTexts(Form _box)
        {
            return _box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(_box));
        }

        internal static IEnumerable<Control> AllControls(Control _parent)
        {
            foreach (Control child in _parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in AllControls(child))
                    yield return grandchild;
            }
        }

        public void Dispose()
        {
            m_timer.Dispose();
        }
    }
}
