using System.Collections.Concurrent;
using System.Reflection;

namespace ServiceDbClient.Tests;

/// <summary>
/// Runs test bodies on one UI thread with a WinForms message loop, and answers the modal windows
/// they open.
/// </summary>
public static class Ui
{
    private static readonly BlockingCollection<Action> Work = new();
    private static readonly List<System.Windows.Forms.Timer> Timers = new();

    static Ui()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (var action in Work.GetConsumingEnumerable()) action();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Func<Task> body)
    {
        Exception? error = null;
        using var done = new ManualResetEventSlim();
        Work.Add(() =>
        {
            var timedOut = false;
            var watchdog = new System.Windows.Forms.Timer { Interval = 60000 };
            Timers.Add(watchdog);
            watchdog.Tick += (_, _) =>
            {
                // A window nobody answers would block the run: closing them lets the test fail.
                timedOut = true;
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            };
            watchdog.Start();
            try
            {
                var task = body();
                var deadline = DateTime.Now.AddSeconds(60);
                while (!task.IsCompleted && DateTime.Now < deadline)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
                if (!task.IsCompleted || timedOut) throw new TimeoutException("The test did not finish in 60 s");
                task.GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                Timers.ForEach(t => t.Dispose());
                Timers.Clear();
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                done.Set();
            }
        });
        done.Wait();
        if (error is not null) throw new Exception(error.Message, error);
    }

    public static async Task Until(Func<bool> condition, string what)
    {
        var deadline = DateTime.Now.AddSeconds(20);
        while (!condition())
        {
            if (DateTime.Now > deadline) throw new TimeoutException("Waited in vain for " + what);
            await Task.Delay(20);
        }
    }

    /// <summary>
    /// Answers the next window of this type that opens, modal or not, once it is shown.
    /// </summary>
    public static void Answer<T>(Action<T> answer, Func<T, bool>? ready = null) where T : Form =>
        AnswerWhere(f => f is T t && (ready?.Invoke(t) ?? true), f => answer((T)f));

    /// <summary>
    /// Answers the next message box by its buttons' result and hands back its text.
    /// </summary>
    public static void AnswerMessage(DialogResult result, List<string>? texts = null) =>
        AnswerWhere(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            texts?.Add(Field<string>(f, "msgbox_text"));
            f.DialogResult = result;
        });

    private static void AnswerWhere(Func<Form, bool> match, Action<Form> answer)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        Timers.Add(timer);
        timer.Tick += (_, _) =>
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (form is null) return;
            timer.Dispose();
            answer(form);
        };
        timer.Start();
    }

    /// <summary>
    /// A private field of a form, such as one of its designer controls.
    /// </summary>
    public static T Field<T>(object owner, string name)
    {
        for (var type = owner.GetType(); type is not null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field is not null) return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    public static void Click(object owner, string button) => Field<Button>(owner, button).PerformClick();

    public static void ClickTool(object owner, string item) => Field<ToolStripItem>(owner, item).PerformClick();

    /// <summary>
    /// A left click in a grid's cell, as the window system hands it on.
    /// </summary>
    public static void ClickCell(DataGridView grid, int column, int row)
    {
        var cell = grid.GetCellDisplayRectangle(column, row, false);
        var click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
        foreach (var handler in new[] { "OnMouseDown", "OnMouseUp" })
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(grid, new object[] { click });
    }

    /// <summary>
    /// Calls a form's event handler, for events that code can't raise, such as a user's choice.
    /// </summary>
    public static void Raise(object owner, string handler, EventArgs args) =>
        owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(owner, new object[] { owner, args });

    /// <summary>
    /// A key pressed in a control, as the window system hands it on: the form sees it first when
    /// its KeyPreview is on.
    /// </summary>
    public static void Press(Control control, Keys key)
    {
        var message = Message.Create(control.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
        typeof(Control).GetMethod("ProcessKeyMessage", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, new object[] { message });
    }
}
