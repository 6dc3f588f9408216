/*
 * Opens the real WinForms question form, clicks its buttons by control name, and reads the labels
 * and forms that follow. The forms open and hide one another in response to clicks, so WaitFor
 * pumps messages with Application.DoEvents until a visible form of the wanted type appears. The
 * assembly attribute turns off parallel runs because every test shares Application.OpenForms and
 * the UI thread. Dispose calls Application.Exit so that forms a failed test left open don't reach
 * the next test.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WineApp.Tests
{
    /// <summary>
    /// The Cellar Guild Wine App, through its real forms under a display (xvfb-run).
    /// </summary>
    public class WineGuessTests : IDisposable
    {
        /// <summary>
        /// Closes what a failed test left open.
        /// </summary>
        public void Dispose()
        {
            Application.Exit();
        }

        static T WaitFor<T>() where T : Form
        {
            // Polling stops after ten seconds and throws, so a missing form doesn't hang the run.
            var until = DateTime.Now.AddSeconds(10);
            T form;
            // LastOrDefault takes the newest visible form and ignores hidden ones of the same
            // type.
            while ((form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible)) == null && DateTime.Now < until)
                Application.DoEvents();
            return form ?? throw new TimeoutException(typeof(T).Name + " did not show.");
        }

        static void Click(Form form, params string[] buttons)
        {
            foreach (var button in buttons)
            {
                ((Button)form.Controls[button]).PerformClick();
                // Pumping after each click lets the forms it shows or hides settle before the next
                // button is pressed.
                Application.DoEvents();
            }
        }

        static string[] Choices(Form1 form)
        {
            // Returns the texts of the visible Choice1 to Choice6 buttons, in order.
            return Enumerable.Range(1, 6).Select(i => form.Controls["Choice" + i]).Where(c => c.Visible).Select(c => c.Text).ToArray();
        }

        static Form1 FirstQuestion()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        string Guess(params string[] buttons)
        {
            // Follows a button path from a new first question and returns the wine named on the
            // Conclusion, then closes it.
            Click(FirstQuestion(), buttons);
            var conclusion = WaitFor<Conclusion>();
            var wine = conclusion.Controls["wine"].Text;
            conclusion.Close();
            return wine;
        }

        [Fact]
        public void SplashShowsThenTheFirstQuestion()
        {
            var splash = new SpalshScreen();
            splash.Show();

            var question = WaitFor<Form1>();

            // The splash hides itself once the first question shows.
            Assert.False(splash.Visible);
            Assert.Equal("Is the wine...", question.Controls["Question"].Text);
            Assert.Equal(new[] { "A sparkling wine?", "A still wine?" }, Choices(question));
            question.Close();
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void AnswersEndOnTheWineNamed()
        {
            Assert.Equal("Brut Prosecco", Guess("Choice1", "Choice1", "Choice1", "Choice1", "Choice1"));
            Assert.Equal("Domestic Fruit Wine", Guess("Choice2", "Choice3", "Choice5"));
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void UnfinishedBranchesKeepTheQuestion()
        {
            var form = FirstQuestion();
            // The choices are recorded so a later click on an unfinished branch can be checked to
            // leave them unchanged.
            Click(form, "Choice2", "Choice1");
            var choices = Choices(form);

            foreach (var unfinished in new[] { "Choice2", "Choice4" })
            {
                string message = null;
                // This is the WinForms Timer, so its Tick runs on the UI thread inside the modal
                // box's loop.
                using (var closer = new Timer { Interval = 100 })
                {
                    // The message box is modal: this closes it from inside its own loop.
                    closer.Tick += (sender, e) =>
                    {
                        var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                        if (box == null)
                            return;
                        closer.Stop();
                        // Reads the box's text from its non-public string fields, taking the first
                        // one that mentions "coming soon".
                        message = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Select(f => f.GetValue(box)).OfType<string>().FirstOrDefault(s => s.Contains("coming soon"));
                        box.Close();
                    };
                    closer.Start();
                    Click(form, unfinished);
                }

                Assert.NotNull(message);
                Assert.Equal("Is the wine...", form.Controls["Question"].Text);
                Assert.Equal(choices, Choices(form));
            }

            // Choice3 leads to a finished branch and moves on to the next question.
            Click(form, "Choice3");
            Assert.Equal("Is the hue a...", form.Controls["Question"].Text);
            form.Close();
        }

        [Fact]
        public void AfterAGuessStartAgainOrExit()
        {
            Click(FirstQuestion(), "Choice1", "Choice2", "Choice1");
            var conclusion = WaitFor<Conclusion>();

            // Restart hides the conclusion and shows a new first question.
            Click(conclusion, "restart");
            var again = WaitFor<Form1>();
            Assert.False(conclusion.Visible);
            Assert.Equal("Is the wine...", again.Controls["Question"].Text);
            Assert.Equal(new[] { "A sparkling wine?", "A still wine?" }, Choices(again));

            Click(again, "Choice2", "Choice2", "Choice1");
            // Exit closes every form, leaving none open.
            Click(WaitFor<Conclusion>(), "Exit");
            Assert.Empty(Application.OpenForms);
        }
    }
}
