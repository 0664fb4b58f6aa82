/*
 * Tests fMain end to end by running it on its own STA thread with a fresh Mono registry and no ini
 * file. A WinForms timer on that thread polls the open forms. It records each message box text and
 * clicks an answer taken from a queue. The test action runs from the form's Shown handler, and the
 * form is then closed. Exceptions are carried back to the test thread. After the thread ends, each
 * test checks the form state, the registry values, the ini lines or the recorded message texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NtpSvSetting.Tests
{
    /// <summary>
    /// Runs fMain as the program does, against Mono's registry in a folder of the tests' own, made
    /// anew at each run, and the ini beside the running executable, answering its message boxes.
    /// </summary>
    public class fMainTests : IDisposable
    {
        const string reg_ntpserver = @"SYSTEM\CurrentControlSet\Services\W32Time\TimeProviders\NtpServer";
        const string reg_ntpclient = @"SYSTEM\CurrentControlSet\Services\W32Time\TimeProviders\NtpClient";
        const string reg_config = @"SYSTEM\CurrentControlSet\Services\W32Time\Config";

        /// <summary>
        /// Every test expects fMain's backup at this path: the running executable's path with its
        /// extension changed to .ini.
        /// </summary>
        static readonly string IniFilePath = Path.ChangeExtension(Application.ExecutablePath, ".ini");

        /// <summary>
        /// A static constructor runs before any test instance, so the variable is set before Mono's
        /// first registry access. Deleting the folder makes each test run start from an empty
        /// registry.
        /// </summary>
        static fMainTests()
        {
            // Mono reads this once, at the first registry call.
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
        }

        /// <summary>
        /// The texts of the message boxes shown, in order.
        /// </summary>
        readonly List<string> mShown = new List<string>();

        /// <summary>
        /// The answers to the Yes/No questions, in order; Yes when none is left.
        /// </summary>
        readonly Queue<DialogResult> mAnswers = new Queue<DialogResult>();

        /// <summary>
        /// xUnit builds a new instance per test, so every test starts with no W32Time key and no
        /// ini. The false argument keeps DeleteSubKeyTree from throwing when the key is already
        /// missing.
        /// </summary>
        public fMainTests()
        {
            Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\W32Time", false);
            File.Delete(IniFilePath);
        }

        public void Dispose()
        {
            File.Delete(IniFilePath);
        }

        /// <summary>
        /// Starts fMain with Application.Run on a thread of its own, runs act once its start-up is
        /// done, then closes it if it is still open.
        /// </summary>
        fMain Run(Action<fMain> act)
        {
            // Captured so the form can be returned after the thread ends, even when it is
            // disposed.
            fMain form = null;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // A box stays in OpenForms for a few ticks while it closes, and this set keeps it
                // from being clicked twice.
                HashSet<Form> answered = new HashSet<Form>();
                // This timer ticks through the thread's message loop, so it also fires while a
                // modal message box runs its own loop.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 20;
                timer.Tick += (sender, e) => Answer(answered);
                timer.Start();
                // The form is built after the timer starts, so boxes raised during start-up are
                // answered too.
                form = new fMain();
                form.Shown += (sender, e) =>
                {
                    try
                    {
                        // If start-up already closed the form, the action is skipped.
                        if (!form.IsDisposed)
                        {
                            act(form);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception left on this thread would not reach xUnit, so it is kept
                        // and rethrown after the join.
                        error = ex;
                    }
                    if (!form.IsDisposed)
                    {
                        // Leftover answers are dropped, so the exit question on closing gets the
                        // default Yes and the form can close.
                        mAnswers.Clear();
                        form.Close();
                    }
                };
                Application.Run(form);
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If the form never closes, for example because the exit question was answered No, the
            // test fails after 60 seconds instead of hanging.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)), "the form did not close");
            if (error != null)
            {
                // Rethrows on the test thread and keeps the original stack trace.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return form;
        }

        /// <summary>
        /// Records and answers each message box that is open.
        /// </summary>
        void Answer(HashSet<Form> answered)
        {
            // The list is copied first, because clicking a button closes a box and changes
            // OpenForms during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.Visible || !answered.Add(box))
                {
                    continue;
                }
                // The text is read from Mono's private msgbox_text field through reflection.
                mShown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                Button[] buttons = box.Controls.OfType<Button>().ToArray();
                // A box without a Yes button is answered with OK.
                DialogResult answer = DialogResult.OK;
                // Mono's message box buttons carry their answer as their text.
                if (buttons.Any(b => b.Text == "Yes"))
                {
                    answer = mAnswers.Count > 0 ? mAnswers.Dequeue() : DialogResult.Yes;
                }
                // The DialogResult name has to match a button's text exactly, as in "Yes", "No" or
                // "OK".
                buttons.First(b => b.Text == answer.ToString()).PerformClick();
            }
        }

        static T Find<T>(fMain form, string name) where T : Control
        {
            // Searches nested containers too; indexing throws if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        static void Click(fMain form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        static string Fields(fMain form, string hour, string min, string sec)
        {
            // Joins hour, minute and second, for example "0:30:0".
            return Find<TextBox>(form, hour).Text + ":" + Find<TextBox>(form, min).Text + ":" + Find<TextBox>(form, sec).Text;
        }

        /// <summary>
        /// What the form shows: the status, the chosen switch, each range (+ ticked, - cleared) and
        /// the interval.
        /// </summary>
        static string State(fMain form)
        {
            // Shows "-" when neither radio button is checked, giving for example "停止中 停止 +0:30:0
            // +0:30:0 0:15:0".
            return string.Join(" ",
                Find<TextBox>(form, "txtNtpSvStatus").Text,
                Find<RadioButton>(form, "radioStart").Checked ? "開始" : Find<RadioButton>(form, "radioStop").Checked ? "停止" : "-",
                (Find<CheckBox>(form, "chkRange1").Checked ? "+" : "-") + Fields(form, "txtRangeHour1", "txtRangeMin1", "txtRangeSec1"),
                (Find<CheckBox>(form, "chkRange2").Checked ? "+" : "-") + Fields(form, "txtRangeHour2", "txtRangeMin2", "txtRangeSec2"),
                Fields(form, "txtIntervalHour", "txtIntervalMin", "txtIntervalSec"));
        }

        static object RegValue(string path, string name)
        {
            // Returns null both when the key is missing and when the value is missing.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        static void SetRegValue(string path, string name, object value)
        {
            // CreateSubKey opens the key or creates it if it is absent.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        static object[] RegValues()
        {
            // The order is Enabled, AnnounceFlags, both phase corrections, then
            // SpecialPollInterval.
            return new[]
            {
                RegValue(reg_ntpserver, "Enabled"), RegValue(reg_config, "AnnounceFlags"),
                RegValue(reg_config, "MaxNegPhaseCorrection"), RegValue(reg_config, "MaxPosPhaseCorrection"),
                RegValue(reg_ntpclient, "SpecialPollInterval"),
            };
        }

        [Fact]
        public void StartUpFillsTheFormAndBacksUpTheRegistry()
        {
            // On an empty registry, both ranges show as ticked at 1800 s (0:30:0) and the interval
            // shows 900 s (0:15:0).
            Run(form => Assert.Equal("停止中 停止 +0:30:0 +0:30:0 0:15:0", State(form)));

            // The ini holds the default values, while RegValues stays all null in other tests, so
            // start-up only writes the ini.
            Assert.Equal(new[] { "[Backup]", "Enabled=0", "AnnounceFlags=0", "MaxNegPhaseCorrection=1800",
                "MaxPosPhaseCorrection=1800", "SpecialPollInterval=900" }, File.ReadAllLines(IniFilePath));
            Assert.Equal(new[] { "終了しますか？" }, mShown);
        }

        [Fact]
        public void StartUpStopsWhenTheRegistryCannotBeRead()
        {
            // A string where a number is expected makes start-up fail with the cast message, then
            // the permission message, and no ini is written.
            SetRegValue(reg_ntpserver, "Enabled", "x");

            fMain shown = Run(form => Assert.Fail("the form stayed open"));

            Assert.True(shown.IsDisposed);
            Assert.Equal(new[] { new InvalidCastException().Message,
                "レジストリを操作できません。ユーザーアカウントの権限を確認してください。" }, mShown);
            Assert.False(File.Exists(IniFilePath));
        }

        [Fact]
        public void RefreshShowsWhatTheRegistryHolds()
        {
            Run(form =>
            {
                // Worked values: -1 shows range 1 cleared at 0:0:0, 5400 s shows as 1:30:0, and
                // 3661 s shows as 1:1:1.
                SetRegValue(reg_ntpserver, "Enabled", 1);
                SetRegValue(reg_config, "MaxNegPhaseCorrection", -1);
                SetRegValue(reg_config, "MaxPosPhaseCorrection", 5400);
                SetRegValue(reg_ntpclient, "SpecialPollInterval", 3661);
                Click(form, "btnRefresh");
                Assert.Equal("稼働中 開始 -0:0:0 +1:30:0 1:1:1", State(form));
            });
        }

        [Fact]
        public void ApplyWritesTheFormAndReloadsIt()
        {
            SetRegValue(reg_ntpserver, "Enabled", 1);
            Run(form =>
            {
                // Range 1 is cleared, so the hour typed for it is not kept and it reloads as
                // 0:0:0.
                Find<CheckBox>(form, "chkRange1").Checked = false;
                Find<TextBox>(form, "txtRangeHour1").Text = "7";
                Find<TextBox>(form, "txtRangeHour2").Text = "1";
                Find<TextBox>(form, "txtRangeMin2").Text = "30";
                Find<TextBox>(form, "txtRangeSec2").Text = "0";
                Find<TextBox>(form, "txtIntervalHour").Text = "2";
                Find<TextBox>(form, "txtIntervalSec").Text = "5";
                Find<RadioButton>(form, "radioStop").Checked = true;
                Click(form, "btnSet");
                Assert.Equal("停止中 停止 -0:0:0 +1:30:0 2:15:5", State(form));
            });

            // Range 1 is stored as -1 and range 2 as 1:30:0 = 5400. The interval 2:15:5 is stored
            // as 2×3600 + 15×60 + 5 = 8105. Stop gives Enabled 0 and AnnounceFlags 5.
            Assert.Equal(new object[] { 0, 5, -1, 5400, 8105 }, RegValues());
            Assert.Equal(new[] { "画面の情報を適用しますか？", "NTPサーバーの設定を適用しました。", "終了しますか？" }, mShown);
        }

        /// <summary>
        /// The cases are an empty hour, an empty minute, 60 seconds, and an interval of 0:0:0 once
        /// minutes go from 15 to 0.
        /// </summary>
        [Theory]
        [InlineData("txtRangeHour1", "", "「時間」を正しく入力してください")]
        [InlineData("txtRangeMin2", "", "「分」を正しく入力してください")]
        [InlineData("txtIntervalSec", "60", "「秒」を正しく入力してください")]
        [InlineData("txtIntervalMin", "0", "「時」「分」「秒」を正しく入力してください")]
        public void ApplyRefusesAWrongField(string field, string text, string message)
        {
            Run(form =>
            {
                Find<TextBox>(form, field).Text = text;
                Click(form, "btnSet");
            });

            Assert.Equal(new[] { message, "終了しますか？" }, mShown);
            // Enabled is still missing, so nothing was written.
            Assert.Null(RegValue(reg_ntpserver, "Enabled"));
        }

        [Fact]
        public void ApplyAnsweredNoWritesNothing()
        {
            // Answers No to the apply question, and the exit question then takes the default Yes.
            mAnswers.Enqueue(DialogResult.No);
            Run(form => Click(form, "btnSet"));

            Assert.Equal(new[] { "画面の情報を適用しますか？", "終了しますか？" }, mShown);
            Assert.Null(RegValue(reg_ntpserver, "Enabled"));
        }

        [Fact]
        public void InitRestoresTheValuesSavedAtFirstStart()
        {
            Run(form =>
            {
                Find<CheckBox>(form, "chkRange1").Checked = false;
                Find<RadioButton>(form, "radioStart").Checked = true;
                Find<TextBox>(form, "txtIntervalMin").Text = "20";
                Click(form, "btnSet");
                Assert.Equal("稼働中 開始 -0:0:0 +0:30:0 0:20:0", State(form));
                // Init reads the backup written at start-up, not the values just applied.
                Click(form, "btnInit");
                Assert.Equal("停止中 停止 +0:30:0 +0:30:0 0:15:0", State(form));
            });

            Assert.Equal(new object[] { 0, 0, 1800, 1800, 900 }, RegValues());
        }

        [Theory]
        [InlineData("MaxNegPhaseCorrection", "MaxPosPhaseCorrection")]
        [InlineData("MaxPosPhaseCorrection", "MaxNegPhaseCorrection")]
        public void InitRestoresEachRangeByItsOwnEntry(string saved, string missing)
        {
            Run(form =>
            {
                // The backup holds only one of the two range entries.
                File.WriteAllLines(IniFilePath, new[] { "[Backup]", "Enabled=0", saved + "=600" });
                SetRegValue(reg_config, missing, 5400);
                Click(form, "btnInit");
            });

            Assert.Equal(600, RegValue(reg_config, saved));
            // The range missing from the backup keeps its registry value.
            Assert.Equal(5400, RegValue(reg_config, missing));
        }

        [Theory]
        [InlineData(DialogResult.No, true)]
        [InlineData(DialogResult.Yes, false)]
        public void InitWritesNothingWhenDeclinedOrWithoutBackup(DialogResult answer, bool keepIni)
        {
            // Declining Init with a backup present and confirming it with no backup both leave the
            // registry empty.
            mAnswers.Enqueue(answer);
            Run(form =>
            {
                if (!keepIni)
                {
                    File.Delete(IniFilePath);
                }
                Click(form, "btnInit");
            });

            Assert.Equal(new object[] { null, null, null, null, null }, RegValues());
        }

        [Fact]
        public void CloseAsksFirst()
        {
            // The first exit question is answered No, so the form stays open; the second is
            // answered Yes, so it closes.
            mAnswers.Enqueue(DialogResult.No);
            mAnswers.Enqueue(DialogResult.Yes);
            Run(form =>
            {
                Click(form, "btnClose");
                Assert.False(form.IsDisposed);
                Click(form, "btnClose");
                Assert.True(form.IsDisposed);
            });

            Assert.Equal(new[] { "終了しますか？", "終了しますか？" }, mShown);
        }

        [Fact]
        public void RangeBoxesEnableTheirFields()
        {
            Run(form =>
            {
                // Each range checkbox turns its own three fields on and off.
                foreach (string n in new[] { "1", "2" })
                {
                    CheckBox box = Find<CheckBox>(form, "chkRange" + n);
                    TextBox[] fields = new[] { "txtRangeHour", "txtRangeMin", "txtRangeSec" }
                        .Select(name => Find<TextBox>(form, name + n)).ToArray();
                    box.Checked = false;
                    Assert.All(fields, field => Assert.False(field.Enabled));
                    box.Checked = true;
                    Assert.All(fields, field => Assert.True(field.Enabled));
                }
            });
        }

        [Fact]
        public void FieldsTakeDigitsOnly()
        {
            // OnKeyPress is protected, so it is invoked through reflection to raise KeyPress
            // without keyboard input.
            MethodInfo onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            Run(form =>
            {
                // These are the text boxes inside the groups directly under groupBox3: three
                // groups of hour, minute and second.
                TextBox[] fields = form.Controls.Find("groupBox3", false)[0].Controls.Cast<Control>()
                    .SelectMany(group => group.Controls.OfType<TextBox>()).ToArray();
                Assert.Equal(9, fields.Length);
                foreach (TextBox field in fields)
                {
                    // A letter is expected to be rejected, while a digit and backspace are
                    // expected to be let through.
                    foreach (char key in "a5\b")
                    {
                        KeyPressEventArgs e = new KeyPressEventArgs(key);
                        onKeyPress.Invoke(field, new object[] { e });
                        Assert.Equal(key == 'a', e.Handled);
                    }
                }
            });
        }
    }
}
