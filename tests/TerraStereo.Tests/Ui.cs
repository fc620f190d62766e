/*
 * Test helpers. Each test body runs on a new STA thread, and any exception from it is rethrown on
 * the test thread. Reflection helpers read fields, call handlers and click menu items on forms.
 * Pump and PumpUntil drive the message loop with DoEvents, and Answer uses a timer to act on a
 * dialog once it shows. Parallel test runs are off for the assembly, so only one UI thread and one
 * engine state are in use at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TerraStereo.Tests;

// Runs the windows of a test on one UI thread, with settings and files in a temp folder.
public static class Ui
{
    /// <summary>
    /// A new GUID per run keeps runs apart, and Dir adds a six-character suffix under it on each
    /// call.
    /// </summary>
    public static readonly string Temp = Path.Combine(Path.GetTempPath(), "terrastereo-tests-" + Guid.NewGuid().ToString("N"));

    static Ui()
    {
        Directory.CreateDirectory(Temp);
        // Pointing these variables at the temp folder keeps settings saved through them inside it.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Temp, "config"));
        Environment.SetEnvironmentVariable("HOME", Temp);
    }

    public static void Run(Action body)
    {
        Exception failure = null;
        var thread = new Thread(() =>
        {
            try
            {
                body();
            }
            catch (Exception ex)
            {
                failure = ex;
            }
        });
        // WinForms windows and modal dialogs need a single-threaded apartment. A caught failure is
        // wrapped so the test reports the UI thread's error as the inner exception.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            throw new Exception("UI thread failed", failure);
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt name ends in a
    /// NullReferenceException.
    /// </summary>
    public static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

    public static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

    public static object Call(object target, string name, params object[] args) =>
        target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

    public static void Click(object form, string menuItem) => Field<ToolStripItem>(form, menuItem).PerformClick();

    // lets the window handle its messages and timers for a while
    public static void Pump(int milliseconds = 200)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    // pumps until the condition holds, at most the time given
    public static bool PumpUntil(Func<bool> condition, int milliseconds = 20000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            if (condition())
                return true;
            Application.DoEvents();
            Thread.Sleep(10);
        }

        // One last check after time runs out counts a condition that became true during the final
        // sleep.
        return condition();
    }

    // answers the next dialog of that type when it shows, as a user would
    public static void Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
    {
        // A WinForms timer ticks through this thread's message loop, so it also fires inside a
        // modal dialog's loop. That is how a ShowDialog started after this call gets answered.
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms)
                if (form is T dialog && dialog.Visible && (which == null || which(dialog)))
                {
                    // The timer stops before answering, so only one dialog is answered per call.
                    timer.Stop();
                    timer.Dispose();
                    answer(dialog);
                    return;
                }
        };
        timer.Start();
    }

    public static string Dir(string name)
    {
        var dir = Path.Combine(Temp, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
        Directory.CreateDirectory(dir);
        return dir;
    }
}
