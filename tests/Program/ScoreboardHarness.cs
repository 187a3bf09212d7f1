/*
 * Drives the scoreboard program from a test. TestScoreboard subclasses the program so that each
 * yes/no question is recorded and answered from Answer. It hooks RegMain.NoticeShown so that each
 * notice's texts are logged and its checkboxes set from SwitchOff before the notice is closed.
 * Because no Application.Run loop runs, every wait goes through Pump, which calls
 * Application.DoEvents repeatedly; timers, BeginInvoke calls and message boxes only make progress
 * inside Pump. Static helpers find open forms and controls, answer message boxes by button text
 * from a polling timer, and raise key events by reflection. Close unsubscribes the notice handler,
 * so each Start needs a matching Close.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Basketball_Scoreboard_Standard;
using GALRARIX.Registration;
using Microsoft.Win32;

namespace BasketballScoreboardStandard.Tests.Program
{
    /// <summary>
    /// The program as MainCore starts it, with the user's answers to its questions given by the
    /// test. The message loop is pumped by the test instead of Application.Run.
    /// </summary>
    internal class TestScoreboard : Basketball_Scoreboard_Standard.BasketballScoreboardStandard
    {
        /// <summary>
        /// Returned for every question AskYesNo receives; true answers yes.
        /// </summary>
        internal bool Answer = true;
        /// <summary>
        /// Each question text, in the order it was asked.
        /// </summary>
        internal List<string> Questions = new List<string>();
        /// <summary>
        /// One entry per notice shown, holding the texts of all its controls joined by newlines.
        /// </summary>
        internal List<string> Notices = new List<string>();
        /// <summary>
        /// Substrings: a notice checkbox ends up checked when its text contains any of them.
        /// </summary>
        internal string[] SwitchOff = new string[0];

        /// <summary>
        /// ClearRegistry removes this whole key tree under HKEY_CURRENT_USER, so a test can start
        /// with no saved values there.
        /// </summary>
        internal const string RegistryPath = "Software\\VB and VBA Program Settings\\Basketball Scoreboard Standard v3";

        /// <summary>
        /// No dialog is shown: the question is recorded and Answer is returned at once.
        /// </summary>
        protected override bool AskYesNo(string Question)
        {
            Questions.Add(Question);
            return Answer;
        }

        /// <summary>
        /// Starts the program. While it runs, the trial notice is closed as the user would,
        /// switching off the features that SwitchOff names.
        /// </summary>
        internal static TestScoreboard Start(bool ClickStart = true, params string[] SwitchOff)
        {
            var TheScoreboard = new TestScoreboard();
            TheScoreboard.SwitchOff = SwitchOff;
            // Subscribed before Launch so that a notice shown during start-up is already handled.
            RegMain.NoticeShown += TheScoreboard.OnNotice;
            TheScoreboard.Launch();
            // Gives the message loop 200 ms so the intro form can open before Intro() looks for
            // it.
            Pump(200);
            if (ClickStart)
            {
                // When no intro form is open, the null-conditional skips the click.
                Intro()?.btnStart.PerformClick();
                Pump(300);
            }
            return TheScoreboard;
        }

        private void OnNotice(Form Notice)
        {
            // Captured before the checkboxes change, so the log holds the notice as it was shown.
            Notices.Add(string.Join("\n", AllControls(Notice).Select(c => c.Text)));
            foreach (CheckBox ThisBox in AllControls(Notice).OfType<CheckBox>())
            {
                // Each box is set rather than only ticked: a box matching no SwitchOff entry is
                // cleared, so with SwitchOff empty every box ends unchecked.
                ThisBox.Checked = SwitchOff.Any(Name => ThisBox.Text.Contains(Name));
            }
            // Close is queued rather than called, so the form closes on a later message, which the
            // next Pump processes.
            Notice.BeginInvoke(new MethodInvoker(Notice.Close));
        }

        internal static void ClearRegistry()
        {
            // Passing false means a missing key is not an error.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryPath, false);
        }

        internal void Close()
        {
            // Stops any message box answering still pending so it cannot click into the closing
            // program.
            m_oAnswerTimer?.Stop();
            DoCloseScoreboardProcess();
            Pump(100);
            RegMain.NoticeShown -= OnNotice;
        }

        internal static GALRARIX.ScoreboardIntro.ScoreboardIntro Intro()
        {
            // First open intro form, or null when none is open.
            return Application.OpenForms.OfType<GALRARIX.ScoreboardIntro.ScoreboardIntro>().FirstOrDefault();
        }

        internal static T Screen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }

        internal static T Screen<T>(Func<T, bool> Which) where T : Form
        {
            // First open form of type T that passes Which, or null.
            return Application.OpenForms.OfType<T>().FirstOrDefault(Which);
        }

        /// <summary>
        /// Static and shared by every instance: only one set of answers is pending at a time, and a
        /// new call stops the previous timer.
        /// </summary>
        private static Timer m_oAnswerTimer;

        /// <summary>
        /// The next message boxes that open are answered, in turn, with the buttons of these texts.
        /// </summary>
        internal static void AnswerMessageBoxes(params string[] ButtonTexts)
        {
            var Answers = new Queue<string>(ButtonTexts);
            // Forms open now are excluded, so only boxes that open later are answered.
            var Before = Application.OpenForms.Cast<Form>().ToList();
            m_oAnswerTimer?.Stop();
            m_oAnswerTimer = new Timer();
            m_oAnswerTimer.Interval = 50;
            m_oAnswerTimer.Tick += (sender, e) =>
            {
                // The most recently listed form is tried first; forms disabled by a modal window
                // over them are skipped.
                foreach (Form ThisForm in Application.OpenForms.Cast<Form>().Except(Before).Where(f => f.Enabled).Reverse().ToList())
                {
                    // Ampersands are stripped, so "&Yes" matches "Yes"; only the next queued text
                    // is looked for, so answers are given strictly in order.
                    Button Answer = AllControls(ThisForm).OfType<Button>().FirstOrDefault(b => b.Enabled && b.Text.Replace("&", "") == Answers.Peek());
                    if (Answer is object)
                    {
                        Answers.Dequeue();
                        // After the last answer the timer stops, and later message boxes are left
                        // open.
                        if (Answers.Count == 0)
                        {
                            ((Timer)sender).Stop();
                        }
                        Answer.PerformClick();
                        // One click per tick; the next answer waits for the next 50 ms tick.
                        return;
                    }
                }
            };
            m_oAnswerTimer.Start();
        }

        /// <summary>
        /// Depth first, with each control yielded before its children; Parent itself is not
        /// included.
        /// </summary>
        internal static IEnumerable<Control> AllControls(Control Parent)
        {
            foreach (Control ThisControl in Parent.Controls)
            {
                yield return ThisControl;
                foreach (Control ThisChild in AllControls(ThisControl))
                {
                    yield return ThisChild;
                }
            }
        }

        internal static T Find<T>(Control Parent, string Name) where T : Control
        {
            // First throws InvalidOperationException when no control of type T has this name.
            return AllControls(Parent).OfType<T>().First(c => c.Name == Name);
        }

        /// <summary>
        /// A key pressed and released on a form, as the user types it.
        /// </summary>
        internal static void Key(Control Target, Keys TheKey)
        {
            // The same key again is pressed only after the debounce interval.
            DateTime LastPress;
            // For example, pressing Space twice in a row: the second call finds the first press
            // less than 300 ms old and pumps 300 ms first.
            if (m_oLastPress.TryGetValue(TheKey, out LastPress) && DateTime.Now - LastPress < TimeSpan.FromMilliseconds(300))
            {
                Pump(300);
            }
            m_oLastPress[TheKey] = DateTime.Now;
            // KeyDown then KeyUp are raised through the protected On methods, so the control's
            // handlers run without the control needing keyboard focus.
            Raise(Target, "OnKeyDown", new KeyEventArgs(TheKey));
            Raise(Target, "OnKeyUp", new KeyEventArgs(TheKey));
            Pump(20);
        }

        /// <summary>
        /// Last press time per key; static so the spacing holds across forms and instances.
        /// </summary>
        private static Dictionary<Keys, DateTime> m_oLastPress = new Dictionary<Keys, DateTime>();

        internal static void Raise(Control Target, string Method, EventArgs Args)
        {
            // Looks the method up by name on the runtime type, including inherited non-public
            // instance methods.
            Target.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Target, new object[] { Args });
        }

        internal static void Pump(int Milliseconds)
        {
            // The loop runs at least once even for 0 ms; 200 ms gives roughly 20 DoEvents calls,
            // 10 ms apart.
            var Watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            } while (Watch.ElapsedMilliseconds < Milliseconds);
        }
    }
}
