/*
 * Drives the program's WinForms forms from xunit tests. A static constructor starts one STA thread
 * that runs a message loop around a hidden Control, and every UI access is marshalled onto that
 * thread through On or Click. Tests poll with Until for forms, message boxes and file dialogs
 * among Application.OpenForms, read private fields by reflection, and answer dialogs by pressing
 * buttons until they close. Reset clears the forms and ClsData's static state and restarts the
 * Python server under stubs/. Flow builds the user's steps on top of Ui, and tests run one at a
 * time because they share this thread and state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 디씨헌터;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DCHunter.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, answers the message boxes and file dialogs they
    /// open (from any thread) as a user would, and starts the stand-in of stubs/ afresh for each test.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Lets reflection find both public and private instance members; Get and Click use it.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Its handle belongs to the UI thread, so Invoke and BeginInvoke on it run code there.
        /// </summary>
        static Control marshal;
        /// <summary>
        /// The Python server process, which stays null until the first Reset.
        /// </summary>
        static Process stub;

        static Ui()
        {
            // Mono's default for an exception in a window's message (a rare GDI+ paint error under Xvfb)
            // is Application.Exit, which re-enters the forms' FormClosing handlers until the stack overflows.
            Application.ThreadException += (s, e) => Console.Error.WriteLine("UI thread: " + e.Exception);
            // The UI thread must not touch this class's fields while this constructor runs.
            var ready = new ManualResetEvent(false);
            Control control = null;
            // Reading Handle creates the window handle on this thread, which Invoke needs in order
            // to dispatch here. ready is set before Application.Run blocks.
            var thread = new Thread(() => { control = new Control(); var handle = control.Handle; ready.Set(); Application.Run(); });
            thread.IsBackground = true;
            // WinForms controls and the file dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = control;
            // Kills the server when the test process ends so it does not keep holding the port.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopStub();
        }

        /// <summary>
        /// Invoke blocks until f has run on the UI thread, then returns its result.
        /// </summary>
        public static T On<T>(Func<T> f) { return (T)marshal.Invoke(f); }
        public static void On(Action a) { marshal.Invoke(a); }

        public static T Get<T>(object o, string name)
        {
            // Walks up the base types, because GetField with Instance does not return private
            // fields declared in a base class.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var field = t.GetField(name, Any);
                if (field != null) return (T)field.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Clicks a button, or for a picture or menu item calls its own Click handler; returns at once.</summary>
        public static void Click(object form, string control)
        {
            // BeginInvoke keeps the test thread free when the handler opens a modal dialog, so the
            // test can then answer it with Answer.
            marshal.BeginInvoke((Action)(() =>
            {
                // A name such as "Btn_del_Click" is first tried as a handler method and called
                // with a null sender. Otherwise the name is taken as a Button field.
                var method = form.GetType().GetMethod(control, Any);
                if (method != null) method.Invoke(form, new object[] { null, EventArgs.Empty });
                else Get<Button>(form, control).PerformClick();
            }));
        }

        /// <summary>
        /// Calls f every 50 ms until it returns non-null or ms milliseconds pass. On timeout the
        /// message lists every visible form.
        /// </summary>
        public static T Until<T>(Func<T> f, string what, int ms = 30000) where T : class
        {
            var watch = Stopwatch.StartNew();
            for (T found; watch.ElapsedMilliseconds < ms; Thread.Sleep(50))
                if ((found = f()) != null) return found;
            throw new TimeoutException("waited for " + what + "; open: " + string.Join(", ", Open().Select(Describe)));
        }

        static string Describe(Form form)
        {
            // A message box keeps its message in the private field msgbox_text, not in its window
            // title.
            return form.GetType().Name + " '" + (form.GetType().Name == "MessageBoxForm" ? Get<string>(form, "msgbox_text") : form.Text) + "'";
        }

        public static void Until(Func<bool> f, string what, int ms = 30000)
        {
            // Any non-null string counts as found, because the generic Until needs a reference
            // type.
            Until(() => f() ? "" : null, what, ms);
        }

        public static List<Form> Open()
        {
            // Retries because enumerating OpenForms off the UI thread throws
            // InvalidOperationException if a form opens or closes at the same moment.
            while (true)
            {
                // Hidden forms are left out, such as frmSelect after Btn_Next hides it.
                try { return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible).ToList(); }
                catch (InvalidOperationException) { }
            }
        }

        public static T Form<T>() where T : Form
        {
            return Until(() => Open().OfType<T>().FirstOrDefault(), typeof(T).Name);
        }

        /// <summary>Waits for a message box, presses the given button and returns the box's text.</summary>
        public static string Answer(DialogResult button)
        {
            // The box is matched by type name, since its class is internal to WinForms.
            var box = Until(() => Open().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"), "message box");
            string text = Get<string>(box, "msgbox_text");
            // Setting DialogResult on a modal form ends its modal loop and closes it.
            Press(box, () => box.DialogResult = button);
            return text;
        }

        /// <summary>Waits for a file dialog, types the path into its file name box and presses Save or Open.</summary>
        public static void AnswerFile(string path)
        {
            var dialog = Until(() => Open().FirstOrDefault(f => f.GetType().Name == "DialogForm"), "file dialog");
            Press(dialog, () =>
            {
                // The file name box is the editable combo box of exactly type ComboBox; subclasses
                // are skipped.
                dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            });
        }

        /// <summary>
        /// Presses until the dialog closes: a press that lands before the dialog's modal loop has
        /// started is undone when the loop starts.
        /// </summary>
        static void Press(Form dialog, Action press)
        {
            // Each round invokes press once, then waits up to 20 × 50 ms = 1 s for the close.
            // After 30 rounds, about 30 s, it gives up.
            for (int tries = 0; !dialog.IsDisposed && dialog.Visible; tries++)
            {
                if (tries == 30) throw new TimeoutException("waited for '" + Describe(dialog) + "' to close");
                // Invoke can throw if the dialog's handle goes away between the check and the
                // call. The loop condition then ends the loop.
                try { dialog.Invoke(press); }
                catch (InvalidOperationException) { }
                for (int i = 0; i < 20 && !dialog.IsDisposed && dialog.Visible; i++)
                    Thread.Sleep(50);
            }
        }

        public static string[] Cells(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        public static List<string[]> Rows(ListView list)
        {
            return On(() => list.Items.Cast<ListViewItem>().Select(Cells).ToList());
        }

        /// <summary>Closes what the last test left open, clears the program's shared state and restarts the stand-in.</summary>
        public static void Reset()
        {
            // Open dialogs are cancelled, not disposed, so that their modal loops return to the
            // code that opened them.
            foreach (var form in Open())
            {
                if (form.GetType().Name == "MessageBoxForm" || form.GetType().Name == "DialogForm")
                    Press(form, () => form.DialogResult = DialogResult.Cancel);
                else
                    form.Invoke((Action)form.Dispose);
            }
            ClsData.id = null;
            ClsData.GallID.Clear();
            ClsData.Update = false;
            ClsData.reply = false;
            ClsData.DI = null;
            ClsData.RDI = null;
            ClsData.CDI = null;
            OpenURL.cook = new CookieContainer();
            StopStub();
            // The server is started on the port named in the http_proxy environment variable.
            int port = new Uri(Environment.GetEnvironmentVariable("http_proxy")).Port;
            string dir = Path.GetDirectoryName(typeof(Ui).Assembly.Location);
            // Climbs up from the test assembly's folder until it finds one that contains stubs.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            stub = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs", "forum_server.py") + " " + port) { UseShellExecute = false });
            // The server counts as ready once a TCP connection to the port succeeds. If the
            // process has already exited, the port was probably taken.
            Until(() =>
            {
                if (stub.HasExited) throw new InvalidOperationException("the stand-in did not start; is port " + port + " taken?");
                try { using (new TcpClient("127.0.0.1", port)) return true; }
                catch (SocketException) { return false; }
            }, "stand-in");
        }

        public static void StopStub()
        {
            if (stub == null || stub.HasExited) return;
            stub.Kill();
            // Waiting for exit frees the port before the next Reset starts a new server.
            stub.WaitForExit();
        }
    }

    /// <summary>The steps a user takes, each through the forms' own controls and handlers.</summary>
    static class Flow
    {
        /// <summary>
        /// The credentials used by LoginAndChoose.
        /// </summary>
        public const string Id = "hunter", Password = "pass1234";

        public static string Login(string id, string password, out FrmLogin login)
        {
            // The form is created and shown on the UI thread and also handed back through login.
            var form = login = Ui.On(() => { var f = new FrmLogin(); f.Show(); return f; });
            Ui.On(() => { form.txtID.Text = id; form.txtPW.Text = password; });
            Ui.Click(form, "Btn_Login");
            // Returns the text of the message box that reports the login result.
            return Ui.Answer(DialogResult.OK);
        }

        public static FrmList Choose(bool posts)
        {
            var select = Ui.Form<frmSelect>();
            // Btn_Next sets ClsData.reply to the inverse of rdPOST, so choosing rdREPLY selects
            // replies.
            Ui.On(() => Ui.Get<RadioButton>(select, posts ? "rdPOST" : "rdREPLY").Checked = true);
            Ui.Click(select, "Btn_Next");
            return Ui.Form<FrmList>();
        }

        public static FrmList LoginAndChoose(bool posts)
        {
            FrmLogin login;
            Login(Id, Password, out login);
            return Choose(posts);
        }

        public static void UpdateDb(FrmList list)
        {
            Ui.Click(list, "BtnDB");
            Assert.Equal("갤러리 DB 업데이트 성공!", Ui.Answer(DialogResult.OK));
        }

        /// <summary>Checks the named galleries of the list (all when none is named), presses start and waits for the load.</summary>
        public static frmPlatform Start(FrmList list, params string[] galleries)
        {
            Ui.On(() =>
            {
                foreach (ListViewItem item in list.ListView.Items)
                    item.Checked = galleries.Length == 0 || galleries.Contains(item.Text);
            });
            Ui.Click(list, "BtnStart");
            // One message box is answered before frmPlatform appears and another after it.
            Ui.Answer(DialogResult.OK);
            var platform = Ui.Form<frmPlatform>();
            Ui.Answer(DialogResult.OK);
            // Loading counts as finished once Panel_Situation is hidden.
            Ui.Until(() => !Ui.On(() => Ui.Get<Panel>(platform, "Panel_Situation").Visible), "load to end");
            return platform;
        }

        public static frmPlatform Load(bool posts, params string[] galleries)
        {
            var list = LoginAndChoose(posts);
            UpdateDb(list);
            return Start(list, galleries);
        }

        public static void Check(frmPlatform platform, Func<string[], bool> which)
        {
            Ui.On(() =>
            {
                foreach (ListViewItem item in platform.ListView.Items)
                    item.Checked = which(Ui.Cells(item));
            });
        }

        /// <summary>Presses delete, answers the summary and waits until no row is left in progress.</summary>
        public static string Delete(frmPlatform platform)
        {
            Ui.Click(platform, "Btn_del_Click");
            string summary = Ui.Answer(DialogResult.OK);
            // Column 4 holds the status. The wait ends when no row reads "증명중...".
            Ui.Until(() => Ui.Rows(platform.ListView).All(r => r[4] != "증명중..."), "rechecks to end");
            return summary;
        }

        public static void Save(frmPlatform platform, string menu, string path, params string[] statuses)
        {
            Ui.Click(platform, menu);
            // CMS_Listview_SaveInfo_Click opens frmSave; any other menu is taken to open
            // frmSaveURL.
            Form save = menu == "CMS_Listview_SaveInfo_Click" ? (Form)Ui.Form<frmSave>() : Ui.Form<frmSaveURL>();
            Ui.On(() =>
            {
                foreach (var box in new[] { "CB_Wait", "CB_Success", "CB_Delete", "CB_proof" })
                    Ui.Get<CheckBox>(save, box).Checked = statuses.Contains(Ui.Get<CheckBox>(save, box).Text.Replace("증명중", "증명중..."));
            });
            Ui.Click(save, "Btn_Save");
            Ui.AnswerFile(path);
            // Waits until the save form closes after the file has been chosen.
            Ui.Until(() => save.IsDisposed || !save.Visible, "save form to close");
        }

        public static frmPlatform LoadFile(FrmList list, string path)
        {
            Ui.Click(list, "CMS_ListView_LoadInfo_Click");
            Ui.AnswerFile(path);
            return Ui.Form<frmPlatform>();
        }

        public static string TempFile(string extension)
        {
            // A GUID without hyphens gives a unique name in the temp folder.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }
    }
}
