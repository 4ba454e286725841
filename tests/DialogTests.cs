/*
 * xUnit tests that drive TaskDialog and TriggerDialog through controls found by name, then check
 * the trigger each dialog builds or the OK it refuses. Open shows a dialog modally and runs the
 * test's steps from a timer tick inside that modal loop. PressOk sets the OK result and answers
 * any error box through a second timer, reporting whether one appeared. Failures raised inside the
 * tick are rethrown after ShowDialog returns, so they still fail the test.
 */
using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using TELTATRO.ControlsKit;
using Xunit;

// The dialogs share one display and message loop, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELTATRO.TaskSchedulerKit.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Given to dialogs beforehand: a refused OK must leave it in place, while Cancel must
        /// replace it with null.
        /// </summary>
        private static readonly StartableTrigger mEarlier = new DailyTrigger(1, 2, 3);

        [Fact]
        public void TaskDialogBuildsWeeklyAndMonthlyDayOfWeekTriggers()
        {
            TaskDialog dialog = new TaskDialog();
            Open(dialog, () =>
            {
                // Checking radioButton3 selects weekly recurrence, as the WeeklyTrigger asserted
                // below shows.
                Find<RadioButton>(dialog, "radioButton3").Checked = true;
                Find<NumericUpDown>(dialog, "mRecurWeeks").Value = 2;
                Find<CheckBox>(dialog, "mMonday").Checked = true;
                Find<CheckBox>(dialog, "mFriday").Checked = true;
                // No error box is expected, so the dialog closes with OK and Trigger holds the
                // result.
                Assert.False(PressOk(dialog));
            });
            WeeklyTrigger weekly = Assert.IsType<WeeklyTrigger>(dialog.Trigger);
            Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Friday, weekly.WeekDays);
            Assert.Equal(2, weekly.WeeksInterval);

            dialog = new TaskDialog();
            Open(dialog, () =>
            {
                // radioButton7 with mMonthSpecificWeeks selects a weekday-in-week monthly trigger;
                // index 1 of mWeekOfMonth is expected to give SecondWeek.
                Find<RadioButton>(dialog, "radioButton7").Checked = true;
                Find<RadioButton>(dialog, "mMonthSpecificWeeks").Checked = true;
                Find<ComboBox>(dialog, "mWeekOfMonth").SelectedIndex = 1;
                // SetItemChecked raises ItemCheckedChanged just as a click would, so the dialog's
                // UI update runs.
                Find<DropDownCheckBoxes>(dialog, "mDaysOfWeek").SetItemChecked(DaysOfTheWeek.Tuesday, true);
                Find<DropDownCheckBoxes>(dialog, "mMonths").SetItemChecked(MonthsOfTheYear.January, true);
                Find<DropDownCheckBoxes>(dialog, "mMonths").SetItemChecked(MonthsOfTheYear.March, true);
                Assert.False(PressOk(dialog));
            });
            MonthlyDOWTrigger monthly = Assert.IsType<MonthlyDOWTrigger>(dialog.Trigger);
            Assert.Equal(DaysOfTheWeek.Tuesday, monthly.WeekDays);
            Assert.Equal(WhichWeek.SecondWeek, monthly.WhichWeeks);
            Assert.Equal(MonthsOfTheYear.January | MonthsOfTheYear.March, monthly.Months);
        }

        [Fact]
        public void TaskDialogEditsMonthlyTrigger()
        {
            MonthsOfTheYear months = MonthsOfTheYear.February | MonthsOfTheYear.May;
            // An edited trigger must show as "Edit Task", with its months and days preselected,
            // and come back unchanged on OK.
            TaskDialog dialog = new TaskDialog { EditTrigger = new MonthlyTrigger(9, 0, new[] { 1, 15 }, months) };
            Open(dialog, () =>
            {
                Assert.Equal("Edit Task", dialog.Text);
                Assert.True(Find<RadioButton>(dialog, "radioButton7").Checked);
                // Keys come in the order the items were added, so February is expected before May.
                Assert.Equal(new object[] { MonthsOfTheYear.February, MonthsOfTheYear.May },
                             Find<DropDownCheckBoxes>(dialog, "mMonths").SelectedItems.Keys);
                Assert.Equal(new object[] { 1, 15 }, Find<DropDownCheckBoxes>(dialog, "mDaysOfMonth").SelectedItems.Keys);
                Assert.False(PressOk(dialog));
            });
            MonthlyTrigger trigger = Assert.IsType<MonthlyTrigger>(dialog.Trigger);
            Assert.Equal(new[] { 1, 15 }, trigger.Days);
            Assert.Equal(months, trigger.Months);
        }

        [Fact]
        public void TriggerDialogBuildsRunOnceTrigger()
        {
            TriggerDialog dialog = new TriggerDialog();
            Open(dialog, () =>
            {
                // BeginDate joins the date of mStartDate with the time of mStartTime, so the year
                // in the time picker's value is ignored and the result is 08:45 on the chosen day.
                Find<DateTimePicker>(dialog, "mStartDate").Value = new DateTime(2027, 3, 10);
                Find<DateTimePicker>(dialog, "mStartTime").Value = new DateTime(2000, 1, 1, 8, 45, 0);
                Find<CheckBox>(dialog, "mHasExpirationDate").Checked = true;
                Find<DateTimePicker>(dialog, "mExpirationDate").Value = new DateTime(2027, 3, 17);
                // Only mRepeatEvery is changed, to 2; the asserted 120-minute interval and
                // 1440-minute duration come from the other repeat controls as they stand.
                Find<CheckBox>(dialog, "mHasRepeat").Checked = true;
                Find<NumericUpDown>(dialog, "mRepeatEvery").Value = 2;
                Find<CheckBox>(dialog, "mEnabled").Checked = false;
                Assert.False(PressOk(dialog));
            });
            RunOnceTrigger trigger = Assert.IsType<RunOnceTrigger>(dialog.Trigger);
            Assert.Equal(new DateTime(2027, 3, 10, 8, 45, 0), trigger.BeginDate);
            Assert.Equal(8, trigger.StartHour);
            Assert.Equal(45, trigger.StartMinute);
            Assert.True(trigger.HasEndDate);
            Assert.Equal(new DateTime(2027, 3, 17), trigger.EndDate);
            Assert.Equal(1440, trigger.DurationMinutes);
            Assert.Equal(120, trigger.IntervalMinutes);
            Assert.True(trigger.Disabled);
        }

        [Fact]
        public void TriggerDialogEditsDailyTrigger()
        {
            // BeginDate holds the start time as well, as this dialog writes it.
            DailyTrigger edit = new DailyTrigger(14, 30, 3) { BeginDate = new DateTime(2027, 3, 10, 14, 30, 0), DurationMinutes = 2880, IntervalMinutes = 120 };
            // The edit trigger's 2880 minutes of duration and 120 of interval are expected to show
            // as 2 Day(s) and 2 Hour(s) and convert back unchanged.
            TriggerDialog dialog = new TriggerDialog { EditTrigger = edit };
            Open(dialog, () =>
            {
                Assert.True(Find<RadioButton>(dialog, "radioButton2").Checked);
                Assert.Equal(3, Find<NumericUpDown>(dialog, "mRecurDays").Value);
                Assert.Equal(new TimeSpan(14, 30, 0), Find<DateTimePicker>(dialog, "mStartTime").Value.TimeOfDay);
                Assert.True(Find<CheckBox>(dialog, "mHasRepeat").Checked);
                Assert.Equal(2, Find<NumericUpDown>(dialog, "mRepeatDuration").Value);
                Assert.Equal("Day(s)", Find<ComboBox>(dialog, "mRepeatDurationUnits").SelectedItem.ToString());
                Assert.Equal(2, Find<NumericUpDown>(dialog, "mRepeatEvery").Value);
                Assert.Equal("Hour(s)", Find<ComboBox>(dialog, "mRepeatEveryUnits").SelectedItem.ToString());
                Assert.False(PressOk(dialog));
            });
            DailyTrigger trigger = Assert.IsType<DailyTrigger>(dialog.Trigger);
            Assert.Equal(3, trigger.DaysInterval);
            Assert.Equal(14, trigger.StartHour);
            Assert.Equal(30, trigger.StartMinute);
            Assert.Equal(edit.BeginDate, trigger.BeginDate);
            Assert.Equal(2880, trigger.DurationMinutes);
            Assert.Equal(120, trigger.IntervalMinutes);
        }

        [Theory]
        [InlineData(typeof(TaskDialog))]
        [InlineData(typeof(TriggerDialog))]
        public void CancelLeavesTriggerNull(Type type)
        {
            // dynamic lets one body set Trigger and DialogResult on either dialog type.
            dynamic dialog = Activator.CreateInstance(type);
            dialog.Trigger = mEarlier;
            // Cancel is set inside the tick, and Trigger must end null even though mEarlier was
            // assigned before the dialog opened.
            Open(dialog, (Action)(() => dialog.DialogResult = DialogResult.Cancel));
            Assert.Null(dialog.Trigger);
        }

        [Theory]
        [InlineData(typeof(TaskDialog))]
        [InlineData(typeof(TriggerDialog))]
        public void OkIsEnabledOnlyForACompleteChoice(Type type)
        {
            Form dialog = (Form)Activator.CreateInstance(type);
            Open(dialog, () =>
            {
                Button ok = Find<Button>(dialog, "mOk");
                Find<RadioButton>(dialog, "radioButton3").Checked = true;
                // Weekly with no weekday checked leaves OK disabled; checking one weekday enables
                // it.
                Assert.False(ok.Enabled);
                Find<CheckBox>(dialog, "mMonday").Checked = true;
                Assert.True(ok.Enabled);
                Find<RadioButton>(dialog, "radioButton7").Checked = true;
                // Switching to radioButton7 and checking day 1 is expected to leave OK disabled
                // again, the choice being incomplete.
                Find<DropDownCheckBoxes>(dialog, "mDaysOfMonth").SetItemChecked(1, true);
                Assert.False(ok.Enabled);
            });
        }

        /// <summary>
        /// Day 31 with only April and June, or day 30 with only February, must bring up an error
        /// box; adding a month that has the day (July, April) lets OK through.
        /// </summary>
        [Theory]
        [InlineData(typeof(TaskDialog), 31, MonthsOfTheYear.April | MonthsOfTheYear.June, MonthsOfTheYear.July)]
        [InlineData(typeof(TaskDialog), 30, MonthsOfTheYear.February, MonthsOfTheYear.April)]
        [InlineData(typeof(TriggerDialog), 31, MonthsOfTheYear.April | MonthsOfTheYear.June, MonthsOfTheYear.July)]
        [InlineData(typeof(TriggerDialog), 30, MonthsOfTheYear.February, MonthsOfTheYear.April)]
        public void DayOfMonthNeedsAMonthThatHasIt(Type type, int day, MonthsOfTheYear refused, MonthsOfTheYear added)
        {
            dynamic dialog = Activator.CreateInstance(type);
            dialog.Trigger = mEarlier;
            Open(dialog, (Action)(() =>
            {
                Find<RadioButton>(dialog, "radioButton7").Checked = true;
                Find<DropDownCheckBoxes>(dialog, "mDaysOfMonth").SetItemChecked(day, true);
                DropDownCheckBoxes months = Find<DropDownCheckBoxes>(dialog, "mMonths");
                // Sets every month's box to match the refused set exactly; None is among the enum
                // values too, and SetItemChecked ignores a key that no item holds.
                foreach (MonthsOfTheYear month in Enum.GetValues(typeof(MonthsOfTheYear)))
                    months.SetItemChecked(month, (refused & month) != 0);
                Assert.True(PressOk(dialog));
                // A refused OK leaves DialogResult at None and Trigger untouched, so the dialog
                // stays open for the next try.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Same(mEarlier, dialog.Trigger);

                months.SetItemChecked(added, true);
                Assert.False(PressOk(dialog));
            }));
            MonthlyTrigger trigger = Assert.IsType<MonthlyTrigger>(dialog.Trigger);
            Assert.Equal(new[] { day }, trigger.Days);
            Assert.Equal(refused | added, trigger.Months);
        }

        [Fact]
        public void TriggerDialogRefusesEarlyExpiryAndIntervalLongerThanDuration()
        {
            TriggerDialog dialog = new TriggerDialog { Trigger = mEarlier };
            Open(dialog, () =>
            {
                Find<DateTimePicker>(dialog, "mStartDate").Value = new DateTime(2027, 3, 10);
                Find<DateTimePicker>(dialog, "mStartTime").Value = new DateTime(2027, 3, 10, 10, 0, 0);
                Find<CheckBox>(dialog, "mHasExpirationDate").Checked = true;
                DateTimePicker expiry = Find<DateTimePicker>(dialog, "mExpirationDate");
                // An expiry equal to the start must be refused, so the first PressOk has to show
                // an error box.
                expiry.Value = new DateTime(2027, 3, 10, 10, 0, 0);
                Find<CheckBox>(dialog, "mHasRepeat").Checked = true;
                Find<NumericUpDown>(dialog, "mRepeatEvery").Value = 2;
                // Index 1 of mRepeatDurationUnits is hours, given the 120-minute duration asserted
                // once mRepeatDuration is 2.
                Find<ComboBox>(dialog, "mRepeatDurationUnits").SelectedIndex = 1;
                Assert.True(PressOk(dialog));

                // A later expiry alone still fails, now on the repetition, because the interval
                // exceeds the duration until mRepeatDuration becomes 2.
                expiry.Value = new DateTime(2027, 3, 11);
                Assert.True(PressOk(dialog));
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Same(mEarlier, dialog.Trigger);

                Find<NumericUpDown>(dialog, "mRepeatDuration").Value = 2;
                Assert.False(PressOk(dialog));
            });
            Assert.Equal(120, dialog.Trigger.DurationMinutes);
            Assert.Equal(120, dialog.Trigger.IntervalMinutes);
        }

        /// <summary>
        /// Searches all nested controls by Name and takes the first match; a missing name throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Shows the dialog modally while a timer does the person's part. If that part leaves the
        /// dialog open, it is cancelled; a failure in it is thrown once ShowDialog returns.
        /// </summary>
        private static void Open(Form dialog, Action person)
        {
            Exception failure = null;
            // A Windows Forms timer ticks on the UI thread, so its handler runs inside
            // ShowDialog's modal message loop.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += delegate
            {
                // Stopped first so the steps run only once, even when they pump messages
                // themselves, as an error box does.
                timer.Stop();
                try
                {
                    person();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                // Setting DialogResult on a modal form closes it, so ShowDialog returns and the
                // test cannot hang on an open dialog.
                if (dialog.DialogResult == DialogResult.None)
                    dialog.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            dialog.ShowDialog();
            // ShowDialog hides a modal form without disposing it, so both the timer and the form
            // are disposed here.
            timer.Dispose();
            dialog.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Presses OK; an error box that opens is closed with its button, as a person would.
        /// Gives back whether one opened.
        /// </summary>
        private static bool PressOk(Form dialog)
        {
            bool shown = false;
            // Started before OK is set, because setting DialogResult runs the close and validation
            // at once; an error box shown there pumps messages, letting this timer tick.
            Timer timer = new Timer { Interval = 10 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialog);
                if (box != null)
                {
                    shown = true;
                    timer.Stop();
                    box.Controls.OfType<Button>().First().PerformClick();
                }
            };
            timer.Start();
            dialog.DialogResult = DialogResult.OK;
            // By now the close or its refusal has finished, so shown tells which happened.
            timer.Dispose();
            return shown;
        }
    }
}
