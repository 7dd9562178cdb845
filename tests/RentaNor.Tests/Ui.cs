using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RentaNor.Tests
{
    /// <summary>
    /// Runs a test body on a UI thread of its own, against a fresh database, the way a user meets the
    /// program: forms are shown for real and modal dialogs are answered by <see cref="Dialogs"/>.
    /// </summary>
    internal static class Ui
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    FreshDatabase();
                    body();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // A dialog nobody answers would block the test for ever.
            if (!thread.Join(TimeSpan.FromMinutes(2)))
                throw new TimeoutException("The test's windows did not finish within two minutes");
            // The test's fonts are finalized now, while no window thread draws: libgdiplus frees fonts
            // unsafely when its finalizer thread and a drawing thread meet (see test.sh).
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>The server stand-in creates its database again from schema.sql and seed.sql.</summary>
        public static void FreshDatabase()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RentaNor.db");
            if (File.Exists(file))
                File.Delete(file);
        }

        /// <summary>Lets the message loop run until the shown forms have handled what is queued.</summary>
        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        public static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                    yield return grandChild;
            }
        }

        public static T Find<T>(Control root, string name = null) where T : Control
        {
            T found = All(root).OfType<T>().FirstOrDefault(c => name == null || c.Name == name);
            if (found == null)
                throw new InvalidOperationException(typeof(T).Name + " " + name + " not found in " + root.Name);
            return found;
        }
    }

    /// <summary>
    /// Answers the modal forms that open while it lives: each one is handed to the next answer in turn
    /// (the last answer repeats), and the texts it showed are kept in <see cref="Seen"/>. An answer that
    /// fails closes its form (Cancel); Dispose then throws the first such failure.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();
        private readonly Queue<Action<Form>> _answers;
        private Action<Form> _last;
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private Exception _failure;

        public readonly List<string> Seen = new List<string>();

        public Dialogs(params Action<Form>[] answers)
        {
            _answers = new Queue<Action<Form>>(answers);
            // A dialog already open (the one whose answer creates this) is not this one's to answer.
            foreach (Form open in Application.OpenForms)
                if (open.Modal)
                    _answered.Add(open);
            _timer.Interval = 40;
            _timer.Tick += Tick;
            _timer.Start();
        }

        /// <summary>Presses the button with that caption, such as "是", "否", "确定" or "取消".</summary>
        public static Action<Form> Press(string caption)
        {
            return form =>
            {
                Control button = Ui.All(form).FirstOrDefault(b => b is IButtonControl && b.Text == caption && b.Visible);
                if (button == null)
                    throw new InvalidOperationException("No button " + caption + " in " + form.Text);
                ((IButtonControl)button).PerformClick();
            };
        }

        public static Action<Form> Do<T>(Action<T> answer) where T : Form
        {
            return form => answer((T)form);
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible || _answered.Contains(form))
                    continue;
                _answered.Add(form);
                Seen.Add(form.Text + ": " + string.Join(" ", Ui.All(form).Where(c => !(c is IButtonControl) && !string.IsNullOrEmpty(c.Text)).Select(c => c.Text)));
                if (_answers.Count > 0)
                    _last = _answers.Dequeue();
                try
                {
                    if (_last == null)
                        form.DialogResult = DialogResult.Cancel;
                    else
                        _last(form);
                }
                catch (Exception ex)
                {
                    _failure = _failure ?? ex;
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
            if (_failure != null)
                throw new Exception(_failure.Message, _failure);
        }
    }
}

namespace RentaNor.Tests
{
    /// <summary>
    /// A work area started as Program.Main starts it (console shown), driven through its tool bars.
    /// </summary>
    internal sealed class WorkArea
    {
        public readonly Form Console;
        public readonly Dorvitec.Windows.AreaWorkBase Area;

        private WorkArea(Form console)
        {
            Console = console;
            Area = Ui.All(console).OfType<Dorvitec.Windows.AreaWorkBase>().First();
        }

        /// <summary>Starts as the user App.config names (admin).</summary>
        public static WorkArea Start(params string[] args)
        {
            return StartAs("admin", args);
        }

        /// <summary>Starts as another user, as App.config naming that user would.</summary>
        public static WorkArea StartAs(string user, params string[] args)
        {
            // The sign-in reads App.config's UserID when the program starts. The loaded configuration
            // is kept by the runtime's configuration system, so the test sets the value there.
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
            object system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", hidden).GetValue(null);
            System.Configuration.Configuration config = (System.Configuration.Configuration)system.GetType().GetProperty("Configuration", hidden).GetValue(system);
            config.AppSettings.Settings["UserID"].Value = user;
            Form console = Program.CreateStartForm(args);
            console.Show();
            Ui.Pump();
            return new WorkArea(console);
        }

        /// <summary>Presses a button of the button bar by its name (Add, Save, Post ...), or the lookup bar's Find.</summary>
        public void Press(string buttonName)
        {
            Control button = Ui.Find<Control>(Console, "btn" + buttonName);
            if (!button.Enabled || !button.Visible)
                throw new InvalidOperationException(buttonName + " is not available");
            ((IButtonControl)button).PerformClick();
            Ui.Pump();
        }

        public bool Offers(string buttonName)
        {
            Control button = Ui.Find<Control>(Console, "btn" + buttonName);
            return button.Enabled && button.Visible;
        }

        /// <summary>A field of the work area, such as a grid view or a condition control the designer made.</summary>
        public T Field<T>(string name)
        {
            Type type = Area.GetType();
            while (type != null)
            {
                System.Reflection.FieldInfo field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(Area);
                type = type.BaseType;
            }
            throw new InvalidOperationException(name + " is not a field of " + Area.GetType().Name);
        }
    }
}
