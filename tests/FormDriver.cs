using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Gartenia.ConwinConnect.WinForms.Tests;

/// <summary>
/// Drives the client's forms as a user would: waits while their messages are handled, and answers
/// each message box.
/// </summary>
internal static class FormDriver
{
    private static readonly BlockingCollection<Action> uiThreadSteps = StartUiThread();

    /// <summary>
    /// Runs the steps of a test that makes forms on the one thread that all such tests share, as
    /// the program runs on its main thread: under Mono, Windows Forms resumes async handlers only on
    /// the first thread that made a control.
    /// </summary>
    public static void OnUiThread(Action steps)
    {
        ExceptionDispatchInfo? failure = null;
        using var done = new ManualResetEventSlim();
        uiThreadSteps.Add(() =>
        {
            try
            {
                steps();
            }
            catch (Exception exception)
            {
                failure = ExceptionDispatchInfo.Capture(exception);
            }
            finally
            {
                done.Set();
            }
        });
        done.Wait();
        failure?.Throw();
    }

    /// <summary>
    /// Handles the thread's messages until the condition holds, for 30 seconds at the most.
    /// </summary>
    public static void Until(Func<bool> condition)
    {
        var stopwatch = Stopwatch.StartNew();

        while (!condition() && stopwatch.Elapsed.TotalSeconds < 30)
        {
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Closes each message box (a form of its own under Mono) as soon as it shows, until the owner
    /// is disposed, and returns their captions in order.
    /// </summary>
    public static List<string> AnswerMessageBoxes(Form owner)
    {
        var captions = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            foreach (var messageBox in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
            {
                captions.Add(messageBox.Text);
                messageBox.Close();
            }
        };
        owner.Disposed += (_, _) => timer.Dispose();
        timer.Start();
        return captions;
    }

    private static BlockingCollection<Action> StartUiThread()
    {
        var steps = new BlockingCollection<Action>();
        var thread = new Thread(() =>
        {
            foreach (var step in steps.GetConsumingEnumerable())
            {
                step();
            }
        })
        { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return steps;
    }
}
