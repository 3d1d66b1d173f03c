using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BelleNor.ShopUserPc;
using BelleNor.ShopUserPc.AppMain;
using BelleNor.ShopUserPc.FormDialog;
using BelleNor.ShopUserPc.Model;
using BelleNor.ShopUserPc.Object;
using MySqlConnector;
using Xunit;

namespace ShopUserPc.Tests
{
    /// <summary>The program's members by name (its controls and handlers are private), as the code that owns them uses them.</summary>
    internal static class Reflect
    {
        /// <summary>A field or property of the object, declared by its type or by a base type.</summary>
        public static T Get<T>(object _obj, string _name)
        {
            return (T)Get(_obj, _name);
        }

        public static object Get(object _obj, string _name)
        {
            // The search starts at the object's own type and walks up, because GetField and
            // GetProperty with NonPublic do not return private members declared by a base type.
            // The most derived match wins, and a field is tried before a property of the same
            // name.
            for (Type type = _obj.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return field.GetValue(_obj);
                PropertyInfo property = type.GetProperty(_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (property != null)
                    return property.GetValue(_obj);
            }
            // No type in the chain has the member. A renamed control then fails the test by its
            // name instead of as a null cast further on.
            throw new MissingMemberException(_obj.GetType().Name, _name);
        }

        /// <summary>A method of the object by name (button handlers are private), as its caller calls it: what it throws comes out as it is.</summary>
        public static object Call(object _obj, string _name, params object[] _args)
        {
            for (Type type = _obj.GetType(); type != null; type = type.BaseType)
            {
                // DeclaredOnly searches each level once. The match is on name and parameter count
                // only, so of two overloads with the same count, whichever GetMethods lists first
                // is called.
                MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == _name && m.GetParameters().Length == _args.Length);
                if (method != null)
                {
                    try
                    {
                        // Static methods are invoked without a target.
                        return method.Invoke(method.IsStatic ? null : _obj, _args);
                    }
                    catch (TargetInvocationException e)
                    {
                        // The inner exception is rethrown with its own stack.
                        // Assert.Throws<Exception> matches the exact type, so it has to see the
                        // code's own exception, not TargetInvocationException.
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
            throw new MissingMethodException(_obj.GetType().Name, _name);
        }
    }

    internal static class Wait
    {
        /// <summary>Waits (pumping the window messages the code under test may post) until the condition holds.</summary>
        public static bool Until(Func<bool> _condition, int _ms)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked before any pumping, so one that already holds returns at
            // once. The limit is only checked between polls, so the wait can run past _ms by one
            // pump and 20 ms.
            while (!_condition())
            {
                if (watch.ElapsedMilliseconds > _ms)
                    return false;
                // DoEvents pumps only the calling thread's queue, so this helps only on the thread
                // that owns the windows.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }

    internal static class Db
    {
        /// <summary>A stored procedure through the program's own database access (login_key first, as the program passes it).</summary>
        public static DataTable Proc(string _name, params (string Name, object Value)[] _args)
        {
            using (ModelDBServer.MyDbConnection conn = ModelDBServer.getConnection())
            {
                // A failed open fails the test here instead of surfacing later as an empty result.
                Assert.True(conn.openDB());
                // login_key goes in before the caller's parameters, in the order the program
                // passes it.
                conn.addParameter("login_key", AppCore.Instance.LoginUserLoginKey);
                foreach (var arg in _args)
                    conn.addParameter(arg.Name, arg.Value);
                return conn.execDatatableProcedure(_name);
            }
        }

        /// <summary>An open connection of its own to the login's database, for what no program path reads or writes.</summary>
        public static MySqlConnection OpenSql()
        {
            ObjLoginUser u = AppCore.Instance.LoginUserObj;
            // Built from the logged-in user's fields, so a login must come first. The caller owns
            // and disposes the connection.
            var conn = new MySqlConnection($"Server={u.m_db_ip};Port={u.m_db_port};Database={u.m_db_name};User ID={u.m_db_user};Password={u.m_db_pwd};CharSet=utf8mb4");
            conn.Open();
            return conn;
        }
    }

    /// <summary>Puts a file back as it was before the test (deleted when there was none).</summary>
    internal sealed class FileSnapshot : IDisposable
    {
        /// <summary>The local settings file (ModelDevice's ShopUserPc.ini beside the tests).</summary>
        public static string LocalSettings => Path.Combine(ProgramFixture.TestFolder, ModelDevice.CONFIG_FILE_NAME);

        /// <summary>The V3 capture's OrderParserConifg.json (beside Application.ExecutablePath, here the test host).</summary>
        public static string OrderParserConfig => Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "OrderParserConifg.json");

        private readonly string m_path;
        private readonly byte[] m_saved;

        public FileSnapshot(string _path)
        {
            m_path = _path;
            // Null means there was no file, which is not the same as an empty one: a zero-length
            // array is written back, not deleted.
            m_saved = File.Exists(_path) ? File.ReadAllBytes(_path) : null;
        }

        public void Dispose()
        {
            if (m_saved == null)
                File.Delete(m_path);
            else
                File.WriteAllBytes(m_path, m_saved);
        }
    }

    /// <summary>
    /// FormMain as its constructor leaves it (CID box, order capture and printer map started from the local settings; its
    /// winmm.dll calls go to the stand-in libwinmm.so), not shown. On dispose its devices stop and AppCore gets back the
    /// main window it had.
    /// </summary>
    internal sealed class UnshownMainWindow : IDisposable
    {
        /// <summary>
        /// Read in the field initializer, before the constructor body creates FormMain, so this is
        /// the window AppCore had before this one.
        /// </summary>
        private readonly FormMain m_before = AppCore.Instance.Mainform;

        public FormMain Form { get; }

        public UnshownMainWindow()
        {
            Form = new FormMain();
        }

        public T Field<T>(string _name) => Reflect.Get<T>(Form, _name);

        public object Call(string _name, params object[] _args) => Reflect.Call(Form, _name, _args);

        /// <summary>The caller numbers of the call-order windows FormMain has shown.</summary>
        public IEnumerable<string> ShownCallers()
        {
            return ShownCallWindows().Select(d => Reflect.Get<ObjShopCall>(d, "m_obj_ShopCall").m_caller_id).ToList();
        }

        /// <summary>The pooled call-order windows a user sees.</summary>
        public IEnumerable<FormDlgCallOrderAdd> ShownCallWindows()
        {
            return Field<ArrayList>("m_list_dlg_call_order_add").Cast<FormDlgCallOrderAdd>().Where(d => d.Visible).ToList();
        }

        /// <summary>The pooled delivery-order windows a user sees.</summary>
        public IEnumerable<FormDlgDeliveryOrderAdd> ShownDeliveryWindows()
        {
            return Field<ArrayList>("m_list_dlg_delivery_order_add").Cast<FormDlgDeliveryOrderAdd>().Where(d => d.Visible).ToList();
        }

        /// <summary>WM_COPYDATA with the text, as another program sends it to FormMain's window.</summary>
        public void SendCopyData(string _text)
        {
            // cbData is the UTF-8 byte count plus one for the terminating zero. "abc" gives 4, and
            // a single Hangul syllable gives 3 + 1 = 4.
            var data = new Win32API.COPYDATASTRUCT { dwData = IntPtr.Zero, cbData = Encoding.UTF8.GetByteCount(_text) + 1, lpData = _text };
            IntPtr lparam = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Win32API.COPYDATASTRUCT)));
            try
            {
                Marshal.StructureToPtr(data, lparam, false);
                Message message = Message.Create(Form.Handle, Win32API.WM_COPYDATA, IntPtr.Zero, lparam);
                // WndProc is invoked directly, not posted, so the handler has run by the time
                // SendCopyData returns. Form.Handle creates the window handle if there is none
                // yet.
                typeof(FormMain).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { message });
            }
            finally
            {
                // DestroyStructure frees what StructureToPtr allocated for the fields. It has to
                // run before FreeHGlobal releases the block that points to them.
                Marshal.DestroyStructure(lparam, typeof(Win32API.COPYDATASTRUCT));
                Marshal.FreeHGlobal(lparam);
            }
        }

        public void Dispose()
        {
            // The stops go through the window's own methods, so they run while the window is not
            // yet disposed.
            Call("stopCidInputDevice");
            Call("stopOrderInputParsing");
            Call("stopPrintOutputDevice");
            // The pool is copied before disposing, so disposing cannot change the list being
            // walked.
            foreach (Form dlg in Field<ArrayList>("m_list_dlg_call_order_add").Cast<Form>().ToList())
                dlg.Dispose();
            Form.Dispose();
            AppCore.Instance.Mainform = m_before;
            // Pipeline configs the constructor loaded are cleared, so the next window starts
            // without them.
            AppCore.Instance.ReceiptOrderParserManager.ClearPipelineConfigs();
        }
    }
}
