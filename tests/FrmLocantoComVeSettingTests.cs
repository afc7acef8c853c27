/*
 * Drives the settings dialog as the program joins it: an AppSession with its AppSettings, the form
 * shown, its boxes typed into and its buttons clicked.
 */
using Obsalin.Src.Shared.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

namespace Obsalin.Tests
{
    public class FrmLocantoComVeSettingTests
    {
        private static AppSession NewSession()
        {
            // A fresh AppSettings holds the defaults (IntervalListMin 5, IntervalDetailMax 10,
            // FilterUrls ""), which the asserts below compare against.
            return new AppSession("LocantoComVe", "Locanto.com.ve", new AppSettings());
        }

        private static FrmLocantoComVeSetting Open(AppSession session)
        {
            var form = new FrmLocantoComVeSetting(session);
            // Show rather than ShowDialog: it raises Load and returns at once. In the SunnyUI
            // stub, Load attaches the OK handler that copies DialogResult to the real form, so
            // PerformClick behaves as in the running program.
            form.Show();
            return form;
        }

        private static T Get<T>(Form form, string name)
        {
            // Reads a private control field by name through reflection. A wrong name makes
            // GetField return null, and GetValue then throws. The SunnyUI controls derive from
            // TextBox, Button and the rest, so casting to the base type works.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Drives the last form that is open once the current loop has shown it.
        /// </summary>
        private static void Later(Action<Form> drive)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread only while a message
            // loop pumps. ShowDialog and any modal warning supply that loop, and after 200 ms the
            // form they show is open.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // Stopping first makes drive run once, even when drive opens a modal loop of its
                // own in which the timer could tick again.
                timer.Stop();
                // The newest open form comes last in OpenForms: the settings dialog or a warning
                // shown over it.
                drive(Application.OpenForms[Application.OpenForms.Count - 1]);
            };
            timer.Start();
        }

        /// <summary>
        /// Runs the program on the settings file, and drives its dialog once it is shown.
        /// </summary>
        private static void Start(string path, Action<Form> drive)
        {
            // The timer must be armed before Main runs, because Main blocks in ShowDialog until
            // drive closes the dialog.
            Later(drive);
            typeof(FrmLocantoComVeSetting).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });
        }

        [Fact]
        public void ProgramSavesOnOkShowsThemAtTheNextStartAndCancelLeavesTheFile()
        {
            // A fresh temp path does not exist yet, so the first run starts from the AppSettings
            // defaults.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Start(path, form =>
            {
                Get<TextBox>(form, "Username").Text = "ana";
                Get<TextBox>(form, "Password").Text = "secret";
                Get<Button>(form, "btnOK").PerformClick();
            });
            var saved = File.ReadAllText(path);
            var cfg = (AppSettings)new XmlSerializer(typeof(AppSettings)).Deserialize(new StringReader(saved));

            string username = null, password = null;
            // The second run loads the file written by the first and reports what the dialog
            // shows.
            Start(path, form =>
            {
                username = Get<TextBox>(form, "Username").Text;
                password = Get<TextBox>(form, "Password").Text;
                Get<TextBox>(form, "Username").Text = "bob";
                // With Cancel, Main skips the write, so the file stays byte for byte as saved
                // (checked at 417).
                Get<Button>(form, "btnCancel").PerformClick();
            });

            Assert.Equal("ana", cfg.Username);
            // The file must not hold the password as typed.
            Assert.NotEqual("secret", cfg.Password);
            Assert.Equal("ana", username);
            // The dialog is expected to show the plain password again when it loads the stored
            // value.
            Assert.Equal("secret", password);
            Assert.Equal(saved, File.ReadAllText(path));
        }

        [Fact]
        public void OkSavesTheSettings()
        {
            var session = NewSession();
            using (var form = Open(session))
            {
                Get<TextBox>(form, "IntervalListMin").Text = "0";
                Get<TextBox>(form, "IntervalDetailMax").Text = "0";
                Get<TextBox>(form, "IntervalNextPageMin").Text = "8";
                Get<TextBox>(form, "FilterUrls").Text = "a.com,b.com,";
                Get<Button>(form, "btnOK").PerformClick();
            }

            // A "0" interval is expected to leave the default in place, while "8" is applied. The
            // trailing comma in the URL list is expected to be dropped.
            Assert.Equal(5, session.Cfg.IntervalListMin);
            Assert.Equal(10, session.Cfg.IntervalDetailMax);
            Assert.Equal(8, session.Cfg.IntervalNextPageMin);
            Assert.Equal("a.com,b.com", session.Cfg.FilterUrls);
            Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        }

        [Fact]
        public void OkWithAnEmptyBlockedUrlBoxSavesTheRest()
        {
            var session = NewSession();
            using (var form = Open(session))
            {
                Get<TextBox>(form, "IntervalDetailMin").Text = "8";
                Get<Button>(form, "btnOK").PerformClick();
            }

            Assert.Equal(8, session.Cfg.IntervalDetailMin);
            Assert.Equal("", session.Cfg.FilterUrls);
        }

        [Fact]
        public void OkWithANonNumberIntervalWarnsKeepsTheDialogOpenAndAppliesNothing()
        {
            var session = NewSession();
            // App.Debug writes to Console, so output is captured to check that the OK handler
            // logged under its name. The finally block restores stdout for later tests.
            var output = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(output);
            Form warning = null;
            try
            {
                using (var form = Open(session))
                {
                    Get<TextBox>(form, "Username").Text = "ana";
                    Get<TextBox>(form, "IntervalListMin").Text = "five";
                    // Armed before the click, because PerformClick runs the handler synchronously.
                    // A warning box pumps messages, so the timer fires inside it and closes it.
                    Later(shown => { warning = shown; shown.Close(); });
                    Get<Button>(form, "btnOK").PerformClick();

                    Assert.NotSame(form, warning);
                    // None is the value by which a Click handler keeps the dialog open.
                    Assert.Equal(DialogResult.None, form.DialogResult);
                }
            }
            finally
            {
                Console.SetOut(stdout);
            }

            Assert.Contains("btnOK_Click", output.ToString());
            Assert.Equal(5, session.Cfg.IntervalListMin);
            // Username was typed before the bad interval, yet it stays empty, so nothing may be
            // applied while any field is invalid.
            Assert.Equal("", session.Cfg.Username);
        }

        [Fact]
        public void ResetDefaultShowsTheDefaults()
        {
            var session = NewSession();
            // Values set away from the defaults, so that the reset is visible in every kind of
            // control.
            session.Cfg.Username = "ana";
            session.Cfg.IntervalListMax = 30;
            session.Cfg.IsSaveOnlyHasPhone = true;
            session.Cfg.PhoneFormat = "National (0)";
            using (var form = Open(session))
            {
                Get<Button>(form, "BtnReset").PerformClick();

                Assert.Equal("", Get<TextBox>(form, "Username").Text);
                Assert.Equal("10", Get<TextBox>(form, "IntervalListMax").Text);
                Assert.False(Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("International (+58)", Get<ComboBox>(form, "PhoneFormat").Text);
            }
        }

        [Fact]
        public void TypingAPhoneInitialUpdatesTheSessionAndTheInfo()
        {
            var session = NewSession();
            using (var form = Open(session))
            {
                // Setting Text raises TextChanged synchronously, so the session must already hold
                // the value on the next line.
                Get<TextBox>(form, "FilterPhoneInitial").Text = "414";

                Assert.Equal("414", session.Cfg.FilterPhoneInitial);
                Assert.Contains("414", Get<Label>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void TheCheckBoxUpdatesTheSession()
        {
            var session = NewSession();
            using (var form = Open(session))
            {
                Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;

                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void SetDataReplacesTheListsAndStampsTheTime()
        {
            var session = NewSession();
            session.Results.Add(new Lead());
            // A non-empty list and MinValue make both the replacement and the new time stamp
            // observable.
            session.LastUpdate = DateTime.MinValue;
            var results = new List<Lead>();

            session.SetData(results, null);

            // The same list instance is expected, not a copy. A null logs list is stored as given.
            Assert.Same(results, session.Results);
            Assert.Null(session.Logs);
            Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
        }
    }
}
