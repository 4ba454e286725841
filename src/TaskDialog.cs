/*
 * Lets the user define a daily, weekly or monthly schedule and turns it into a trigger object, or
 * loads an existing trigger so it can be edited. The constructor builds the controls and two month
 * masks. OnDialogInit fills the drop-down lists from cached fields, then copies any EditTrigger's
 * settings into the controls. OnUpdateUI shows one settings panel for the chosen frequency and
 * enables OK only when enough is selected. OnValidateInput rejects days 30 and 31 when no chosen
 * month has them, and OnClosing stores a new trigger in Trigger. The property getters read the
 * controls and also rewrite the cached fields as they go.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using TELTATRO.AppKit;
using TELTATRO.CoreKit;
using TELTATRO.ControlsKit;
using System.Linq;


namespace TELTATRO.TaskSchedulerKit
{
    public class TaskDialog : Dialog
    {
        /// <summary>
        /// The five fields below are rewritten by the matching property getters and read by
        /// OnDialogInit to set initial check states, so before any getter runs they hold their
        /// default values.
        /// </summary>
        private DaysOfTheWeek mDays;
        private DaysOfTheWeek mMonthDays;
        private MonthsOfTheYear mMonthsOfYear;
        private List<int> mDates;
        private WhichWeek mWeek;

        /// <summary>
        /// Month masks used only by OnValidateInput to test whether a selected day 30 or 31 exists
        /// in any chosen month.
        /// </summary>
        private MonthsOfTheYear mThirtyDayMonths;
        private MonthsOfTheYear mThirtyOneDayMonths;

        /// <summary>
        /// Input: the trigger to edit. It must be assigned before OnDialogInit runs for its values
        /// to reach the controls.
        /// </summary>
        private StartableTrigger mEditTrigger;

        private IContainer components;
        protected Button mCancel;
        protected Button mOk;
        protected GroupBox mSettings;
        protected GroupBox mMonthly;
        protected ComboBox mWeekOfMonth;
        protected DropDownCheckBoxes mDaysOfWeek;
        protected DropDownCheckBoxes mDaysOfMonth;
        protected DropDownCheckBoxes mMonths;
        protected RadioButton mMonthSpecificWeeks;
        protected RadioButton mMonthSpecificDays;
        protected Label label10;
        protected GroupBox mWeekly;
        protected CheckBox mSaturday;
        protected CheckBox mFriday;
        protected CheckBox mThursday;
        protected CheckBox mWednesday;
        protected CheckBox mTuesday;
        protected CheckBox mMonday;
        protected CheckBox mSunday;
        protected NumericUpDown mRecurWeeks;
        protected Label label2;
        protected Label label9;
        protected GroupBox mDaily;
        protected NumericUpDown mRecurDays;
        protected Label mFrequencyUnitsValue;
        protected Label label4;
        protected RadioButton radioButton7;
        protected RadioButton radioButton3;
        protected RadioButton radioButton2;
        protected Label label5;

        public StartableTrigger EditTrigger
        {
            get { return mEditTrigger; }
            set { mEditTrigger = value; }
        }

        /// <summary>
        /// Output: set in OnClosing, and left null unless the dialog closes with OK and one of
        /// Days, Weeks or Months is chosen.
        /// </summary>
        private StartableTrigger mTrigger;

        public StartableTrigger Trigger
        {
            get { return mTrigger; }
            set { mTrigger = value; }
        }


        #region Properties

        public FrequencyUnits RunFrequency
        {
            get
            {
                // The value's string form is parsed by name, so it must match a FrequencyUnits
                // member, as the radio button Tags "Days", "Weeks" and "Months" do; Enum.Parse
                // throws on other text. A null value means Once.
                object o = GetControl(mSettings);
                if (o != null)
                    return (FrequencyUnits)Enum.Parse( typeof( FrequencyUnits ), o.ToString());
                else
                    return FrequencyUnits.Once;
            }
        }

        public DaysOfTheWeek DaysOfWeek
        {
            get
            {
                // Starts from None on each read and ORs in one flag per checked box, so Monday and
                // Friday checked gives Monday | Friday.
                mDays = DaysOfTheWeek.None;

                if (mSunday.Checked)
                    mDays |= DaysOfTheWeek.Sunday;

                if (mMonday.Checked)
                    mDays |= DaysOfTheWeek.Monday;

                if (mTuesday.Checked)
                    mDays |= DaysOfTheWeek.Tuesday;

                if (mWednesday.Checked)
                    mDays |= DaysOfTheWeek.Wednesday;

                if (mThursday.Checked)
                    mDays |= DaysOfTheWeek.Thursday;

                if (mFriday.Checked)
                    mDays |= DaysOfTheWeek.Friday;

                if (mSaturday.Checked)
                    mDays |= DaysOfTheWeek.Saturday;

                return mDays;
            }
        }

        public DaysOfTheWeek MonthDaysOfWeek
        {
            get
            {
                mMonthDays = DaysOfTheWeek.None;

                // ORs the key of each selected entry, which for the weekday items is its
                // DaysOfTheWeek flag.
                foreach (DaysOfTheWeek days in mDaysOfWeek.SelectedItems.Keys)
                    mMonthDays |= days;

                return mMonthDays;
            }
        }

        public MonthsOfTheYear Months
        {
            get
            {
                mMonthsOfYear = MonthsOfTheYear.None;

                // Returns None unless the monthly frequency is chosen, so month selections are
                // ignored for daily and weekly schedules.
                if (RunFrequency == FrequencyUnits.Months)
                {
                    foreach (MonthsOfTheYear months in mMonths.SelectedItems.Keys)
                        mMonthsOfYear |= months;
                }

                return mMonthsOfYear;
            }
        }

        public List<int> DaysOfMonth
        {
            get
            {
                // A new list on each read; it stays empty unless the frequency is monthly, and it
                // holds the int keys 1 to 31 given to the day items.
                mDates = new List<int>();

                if (RunFrequency == FrequencyUnits.Months)
                {
                    foreach (int day in mDaysOfMonth.SelectedItems.Keys)
                        mDates.Add(day);
                }

                return mDates;
            }
        }

        public WhichWeek WeekOfMonth
        {
            get
            {
                object o = base.GetControl(mWeekOfMonth);
                // A null selection is reported as WhichWeek.None.
                if (o == null)
                    return WhichWeek.None;
                else
                    return (WhichWeek)o;
            }
        }

        #endregion

        #region Initialization

        public TaskDialog()
        {
            InitializeComponent();

            HelpSystemCSHID = "New_Task_Dialog";

            // initialize month states for determining 30/31-day months
            mThirtyDayMonths = MonthsOfTheYear.April | MonthsOfTheYear.June
                             | MonthsOfTheYear.September | MonthsOfTheYear.November;

            // February is in neither mask, so choosing only February fails both the day-30 and the
            // day-31 checks.
            mThirtyOneDayMonths = MonthsOfTheYear.January | MonthsOfTheYear.March
                                | MonthsOfTheYear.May | MonthsOfTheYear.July
                                | MonthsOfTheYear.August | MonthsOfTheYear.October
                                | MonthsOfTheYear.December;

            // Overrides the designer's right alignment for the day-of-month list; OnDialogInit
            // also sets it to seven columns.
            mDaysOfMonth.CheckBoxAlignment = DropDownCheckBoxes.BoxAlignment.Left;
        }

        public override void InitLocalizedStrings()
        {
            base.InitLocalizedStrings();

            mCancel.Text = SharedStrings.DialogCancel;
            mOk.Text = SharedStrings.DialogOK;
            mSettings.Text = S.Get(43, "Settings");
            mMonthSpecificWeeks.Text = S.Get(44, "On:");
            mMonthSpecificDays.Text = S.Get(45, "Days:");

            label10.Text = S.Get(46, "Months:");

            mSaturday.Text = S.Get(31, "Saturday");
            mFriday.Text = S.Get(30, "Friday");
            mThursday.Text = S.Get(29, "Thursday");
            mWednesday.Text = S.Get(28, "Wednesday");
            mTuesday.Text = S.Get(27, "Tuesday");
            mMonday.Text = S.Get(26, "Monday");
            mSunday.Text = S.Get(25, "Sunday");

            label9.Text = S.Get(40, "Recur every:");
            // Both the daily and the weekly panel use the same "Recur every:" string.
            label4.Text = S.Get(40, "Recur every:");

            radioButton7.Text = S.Get(56, "Monthly");
            radioButton3.Text = S.Get(57, "Weekly");
            radioButton2.Text = S.Get(58, "Daily");

            // OnDialogInit replaces this title with "Edit Task" when EditTrigger is set.
            this.Text = S.Get(80, "New Task");

            mFrequencyUnitsValue.Text = S.Get(86, "day(s)");

            label2.Text = S.Get(85, "week(s) on:");
        }

        #endregion

        protected override void OnDialogInit(EventArgs e)
        {
            // In preview mode the lists are not filled, but the edit-trigger block below still
            // runs.
            if (!PreviewMode)
            {
                mSunday.Checked = (mDays & DaysOfTheWeek.Sunday) != 0;
                mMonday.Checked = (mDays & DaysOfTheWeek.Monday) != 0;
                mTuesday.Checked = (mDays & DaysOfTheWeek.Tuesday) != 0;
                mWednesday.Checked = (mDays & DaysOfTheWeek.Wednesday) != 0;
                mThursday.Checked = (mDays & DaysOfTheWeek.Thursday) != 0;
                mFriday.Checked = (mDays & DaysOfTheWeek.Friday) != 0;
                mSaturday.Checked = (mDays & DaysOfTheWeek.Saturday) != 0;

                // A select-all entry comes first, then twelve month items keyed by their
                // MonthsOfTheYear flag; each starts checked if mMonthsOfYear has that bit.
                mMonths.AddSelectAllItem(S.Get(6, "<Select all months>"), false);
                mMonths.AddItem(S.Get(7, "January"), MonthsOfTheYear.January, (mMonthsOfYear & MonthsOfTheYear.January)
                                        != 0);
                mMonths.AddItem(S.Get(8, "February"), MonthsOfTheYear.February, (mMonthsOfYear & 
                                                    MonthsOfTheYear.February) != 0);
                mMonths.AddItem(S.Get(9, "March"), MonthsOfTheYear.March, (mMonthsOfYear & MonthsOfTheYear.March)
                                        != 0);
                mMonths.AddItem(S.Get(10, "April"), MonthsOfTheYear.April, (mMonthsOfYear & MonthsOfTheYear.April)
                                        != 0);
                mMonths.AddItem(S.Get(11, "May"), MonthsOfTheYear.May, (mMonthsOfYear & MonthsOfTheYear.May)
                                        != 0);
                mMonths.AddItem(S.Get(12, "June"), MonthsOfTheYear.June, (mMonthsOfYear & MonthsOfTheYear.June)
                                        != 0);
                mMonths.AddItem(S.Get(13, "July"), MonthsOfTheYear.July, (mMonthsOfYear & MonthsOfTheYear.July)
                                        != 0);
                mMonths.AddItem(S.Get(14, "August"), MonthsOfTheYear.August, (mMonthsOfYear & MonthsOfTheYear.August)
                                        != 0);
                mMonths.AddItem(S.Get(15, "September"), MonthsOfTheYear.September, (mMonthsOfYear &
                                                    MonthsOfTheYear.September) != 0);
                mMonths.AddItem(S.Get(16, "October"), MonthsOfTheYear.October, (mMonthsOfYear &
                                                    MonthsOfTheYear.October) != 0);
                mMonths.AddItem(S.Get(17, "November"), MonthsOfTheYear.November, (mMonthsOfYear &
                                                    MonthsOfTheYear.November) != 0);
                mMonths.AddItem(S.Get(18, "December"), MonthsOfTheYear.December, (mMonthsOfYear &
                                                    MonthsOfTheYear.December) != 0);

                // mDates stays null until the DaysOfMonth getter runs, so an empty list is used
                // here so that Contains can be called.
                if (mDates == null)
                    mDates = new List<int>();

                // Items are keyed by the int day 1 to 31; the monthly edit path below uses the
                // same keys in SetItemChecked.
                for (int i = 1; i <= 31; i++)
                    mDaysOfMonth.AddItem(i.ToString(), i, mDates.Contains(i));

                mDaysOfMonth.Columns = 7;

                AddList(mWeekOfMonth, WhichWeek.FirstWeek, S.Get(19, "First"));
                AddList(mWeekOfMonth, WhichWeek.SecondWeek, S.Get(20, "Second"));
                AddList(mWeekOfMonth, WhichWeek.ThirdWeek, S.Get(21, "Third"));
                AddList(mWeekOfMonth, WhichWeek.FourthWeek, S.Get(22, "Fourth"));
                AddList(mWeekOfMonth, WhichWeek.LastWeek, S.Get(23, "Last"));
                // Defaults to the first week; a cached mWeek other than None then chooses the
                // entry equal to it.
                SetControl(mWeekOfMonth, WhichWeek.FirstWeek.ToString());

                if (mWeek != WhichWeek.None)
                    mWeekOfMonth.SelectedIndex = mWeekOfMonth.Items.IndexOf(mWeek);

                // The weekday list is built the same way as the months list, with checks taken
                // from mMonthDays.
                mDaysOfWeek.AddSelectAllItem(S.Get(24, "<Select all days>"), false);
                mDaysOfWeek.AddItem(S.Get(25, "Sunday"), DaysOfTheWeek.Sunday, (mMonthDays & DaysOfTheWeek.Sunday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(26, "Monday"), DaysOfTheWeek.Monday, (mMonthDays & DaysOfTheWeek.Monday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(27, "Tuesday"), DaysOfTheWeek.Tuesday, (mMonthDays & DaysOfTheWeek.Tuesday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(28, "Wednesday"), DaysOfTheWeek.Wednesday, (mMonthDays & DaysOfTheWeek.Wednesday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(29, "Thursday"), DaysOfTheWeek.Thursday, (mMonthDays & DaysOfTheWeek.Thursday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(30, "Friday"), DaysOfTheWeek.Friday, (mMonthDays & DaysOfTheWeek.Friday)
                                        != 0);
                mDaysOfWeek.AddItem(S.Get(31, "Saturday"), DaysOfTheWeek.Saturday, (mMonthDays & DaysOfTheWeek.Saturday) 
                                        != 0);
            }

            // Runs after the lists are filled, so BindFlags and SetItemChecked find their items.
            // Each branch picks the frequency radio button and then copies that trigger type's
            // values.
            if (mEditTrigger != null)
            {
                this.Text = S.Get(81, "Edit Task");
                HelpSystemCSHID = "Edit_Task_Dialog";

                if (mEditTrigger is DailyTrigger)
                {
                    SetControl(mSettings, FrequencyUnits.Days.ToString());

                    DailyTrigger daily = mEditTrigger as DailyTrigger;

                    // Assigning a NumericUpDown value outside its 1 to 10000 range throws
                    // ArgumentOutOfRangeException.
                    mRecurDays.Value = daily.DaysInterval;
                }
                else if (mEditTrigger is WeeklyTrigger)
                {
                    SetControl(mSettings, FrequencyUnits.Weeks.ToString());

                    WeeklyTrigger weekly = mEditTrigger as WeeklyTrigger;

                    mRecurWeeks.Value = weekly.WeeksInterval;

                    // These checks replace those set from mDays above.
                    mSunday.Checked = (weekly.WeekDays & DaysOfTheWeek.Sunday) != 0;
                    mMonday.Checked = (weekly.WeekDays & DaysOfTheWeek.Monday) != 0;
                    mTuesday.Checked = (weekly.WeekDays & DaysOfTheWeek.Tuesday) != 0;
                    mWednesday.Checked = (weekly.WeekDays & DaysOfTheWeek.Wednesday) != 0;
                    mThursday.Checked = (weekly.WeekDays & DaysOfTheWeek.Thursday) != 0;
                    mFriday.Checked = (weekly.WeekDays & DaysOfTheWeek.Friday) != 0;
                    mSaturday.Checked = (weekly.WeekDays & DaysOfTheWeek.Saturday) != 0;
                }
                else if (mEditTrigger is MonthlyTrigger)
                {
                    SetControl(mSettings, FrequencyUnits.Months.ToString());

                    MonthlyTrigger monthly = mEditTrigger as MonthlyTrigger;

                    BindFlags(mMonths, typeof(MonthsOfTheYear), (int)monthly.Months);

                    // Each stored day number is used as the key of its 1 to 31 item.
                    foreach (int d in monthly.Days)
                        mDaysOfMonth.SetItemChecked(d, true); 
                }
                else if (mEditTrigger is MonthlyDOWTrigger)
                {
                    SetControl(mSettings, FrequencyUnits.Months.ToString());

                    MonthlyDOWTrigger month = mEditTrigger as MonthlyDOWTrigger;

                    BindFlags(mMonths, typeof(MonthsOfTheYear), (int)month.Months);
                    BindFlags(mDaysOfWeek, typeof(DaysOfTheWeek), (int)month.WeekDays);

                    // Checking this radio button clears mMonthSpecificDays, which sits in the same
                    // group box, so the monthly panel switches to week-and-weekday mode.
                    mMonthSpecificWeeks.Checked = true;
                    SetControl(mWeekOfMonth, month.WhichWeeks.ToString());
                }
            }

            // The base handler is called only after every control has its final state.
            base.OnDialogInit(e);
        }
        #region UpdateUI

        protected override void OnUpdateUI(Control c)
        {
            FrequencyUnits units = RunFrequency;

            // The three panels share one location and size, so only the panel for the current
            // frequency is shown.
            mDaily.Visible = (units == FrequencyUnits.Days);
            mWeekly.Visible = (units == FrequencyUnits.Weeks);
            mMonthly.Visible = (units == FrequencyUnits.Months);

            // The two monthly modes are exclusive; only the controls of the checked mode can be
            // used.
            mDaysOfMonth.Enabled = mMonthSpecificDays.Checked;

            mWeekOfMonth.Enabled = mMonthSpecificWeeks.Checked;
            mDaysOfWeek.Enabled = mMonthSpecificWeeks.Checked;
            // Example: monthly with January and day 15 checked in days mode enables OK; the same
            // months in week mode with no weekday checked disable it. Calling these getters also
            // rewrites the cached fields.
            mOk.Enabled = (((units == FrequencyUnits.Days) ||
                           ((units == FrequencyUnits.Weeks) && (DaysOfWeek != 0)) ||
                           ((units == FrequencyUnits.Months) && (Months != 0) &&
                            ((mMonthSpecificWeeks.Checked && MonthDaysOfWeek != 0) ||
                             (mMonthSpecificDays.Checked && DaysOfMonth.Count > 0)))));
            
            base.OnUpdateUI(c);
        }

        #endregion

        #region Validate Input

        protected override void OnValidateInput(CancelEventArgs e)
        {
            // The base check runs first; the month-length checks below only apply to monthly
            // schedules in days mode.
            base.OnValidateInput(e);

            if (RunFrequency == FrequencyUnits.Months && mMonthSpecificDays.Checked)
            {
                // Day 30 needs at least one month other than February: days {30} with only
                // February gives a zero AND and is rejected.
                if (DaysOfMonth.Contains(30) && (Months & (mThirtyDayMonths | mThirtyOneDayMonths)) == 0)
                {
                    UA.ReportException(S.Get(33, "You have selected a day that is not in any of the specified months. You must include at least one month that has all of the selected days."), Text);
                    e.Cancel = true;
                    return;
                }

                // Day 31 needs a 31-day month: {31} with April | June is rejected, and adding July
                // lets it pass. Only days 30 and 31 are tested, so day 29 with only February is
                // accepted.
                if (DaysOfMonth.Contains(31) && (Months & mThirtyOneDayMonths) == 0)
                {
                    UA.ReportException(S.Get(33, "You have selected a day that is not in any of the specified months. You must include at least one month that has all of the selected days."), Text);
                    e.Cancel = true;
                    return;
                }
            }
        }

        #endregion

        #region Closing

        protected override void OnClosing(CancelEventArgs e)
        {
            // If the base handler or validation cancelled the close, the previous Trigger is kept.
            base.OnClosing(e);

            if (e.Cancel)
                return;

            // Cleared first so that Cancel, or a frequency with no case below, leaves Trigger
            // null.
            mTrigger = null;

            if (DialogResult == DialogResult.OK)
            {
                switch (RunFrequency)
                {
                    case FrequencyUnits.Days:
                        // The start time is the current hour and minute. The decimal interval fits
                        // in a short because the control's maximum is 10000.
                        mTrigger = new DailyTrigger((short)DateTime.Now.Hour, (short)DateTime.Now.Minute, (short)mRecurDays.Value);
                        break;

                    case FrequencyUnits.Weeks:
                        mTrigger = new WeeklyTrigger((short)DateTime.Now.Hour, (short)DateTime.Now.Minute, DaysOfWeek, (short)mRecurWeeks.Value);
                        break;

                    case FrequencyUnits.Months:

                        // Week mode builds a day-of-week trigger; otherwise the checked day
                        // numbers are passed as an array.
                        if (mMonthSpecificWeeks.Checked)
                            mTrigger = new MonthlyDOWTrigger((short)DateTime.Now.Hour, (short)DateTime.Now.Minute, MonthDaysOfWeek, WeekOfMonth, Months);
                        else
                            mTrigger = new MonthlyTrigger((short)DateTime.Now.Hour, (short)DateTime.Now.Minute, DaysOfMonth.ToArray(), Months);

                        break;
                }
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Picks the largest unit that divides the minutes exactly: 2880 gives Days, 120 gives
        /// Hours, 90 gives Minutes, and zero or less gives Minutes.
        /// </summary>
        private FrequencyUnits GetFrequencyUnits(int minutes)
        {
            if (minutes <= 0)
                return FrequencyUnits.Minutes;

            if ((minutes % 1440) == 0)
                return FrequencyUnits.Days;
            else
                if ((minutes % 60) == 0)
                    return FrequencyUnits.Hours;

            return FrequencyUnits.Minutes;
        }

        /// <summary>
        /// Converts minutes to the given unit by integer division, so 2880 minutes in Days is 2.
        /// Units other than Minutes, Hours and Days return -1.
        /// </summary>
        private int GetFrequency(FrequencyUnits units, int minutes)
        {
            switch (units)
            {
                case FrequencyUnits.Minutes: return minutes;
                case FrequencyUnits.Hours: return minutes / 60;
                case FrequencyUnits.Days: return minutes / 1440;
            }

            return -1;
        }

        /// <summary>
        /// The inverse of GetFrequency: 3 in Hours is 180 minutes. Other units return -1.
        /// </summary>
        private int GetMinutes(FrequencyUnits units, int frequency)
        {
            switch (units)
            {
                case FrequencyUnits.Minutes: return frequency;
                case FrequencyUnits.Hours: return frequency * 60;
                case FrequencyUnits.Days: return frequency * 1440;
            }

            return -1;
        }

        /// <summary>
        /// Visits every value of the enum type and checks an item when its bit is in value and
        /// unchecks it otherwise, so it replaces earlier check states. Example: January | March
        /// checks those two and clears the other ten. An enum member of value 0 is always
        /// unchecked.
        /// </summary>
        private void BindFlags(DropDownCheckBoxes control, Type type, int value)
        {
            foreach (var x in Enum.GetValues(type))
            {
                control.SetItemChecked(x, (Convert.ToInt32(x) & value) != 0);
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container before the base class releases the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the daily, weekly and monthly panels overlap inside mSettings, each
        /// frequency radio button carries its FrequencyUnits name as Tag, Daily and days mode start
        /// checked, and both interval spinners range from 1 to 10000.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaskDialog));
            this.mCancel = new Button();
            this.mOk = new Button();
            this.mSettings = new GroupBox();
            this.mMonthly = new GroupBox();
            this.mWeekOfMonth = new ComboBox();
            this.mDaysOfWeek = new DropDownCheckBoxes();
            this.mDaysOfMonth = new DropDownCheckBoxes();
            this.mMonths = new DropDownCheckBoxes();
            this.mMonthSpecificWeeks = new RadioButton();
            this.mMonthSpecificDays = new RadioButton();
            this.label10 = new Label();
            this.mWeekly = new GroupBox();
            this.mSaturday = new CheckBox();
            this.mFriday = new CheckBox();
            this.mThursday = new CheckBox();
            this.mWednesday = new CheckBox();
            this.mTuesday = new CheckBox();
            this.mMonday = new CheckBox();
            this.mSunday = new CheckBox();
            this.mRecurWeeks = new NumericUpDown();
            this.label2 = new Label();
            this.label9 = new Label();
            this.mDaily = new GroupBox();
            this.mRecurDays = new NumericUpDown();
            this.mFrequencyUnitsValue = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.radioButton7 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.mSettings.SuspendLayout();
            this.mMonthly.SuspendLayout();
            this.mWeekly.SuspendLayout();
            ((ISupportInitialize)(this.mRecurWeeks)).BeginInit();
            this.mDaily.SuspendLayout();
            ((ISupportInitialize)(this.mRecurDays)).BeginInit();
            this.SuspendLayout();
            // 
            // mCancel
            // 
            this.mCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mCancel.DialogResult = DialogResult.Cancel;
            this.mCancel.Location = new Point(511, 277);
            this.mCancel.Name = "mCancel";
            this.mCancel.Size = new Size(75, 23);
            this.mCancel.TabIndex = 2;
            this.mCancel.Text = "Cancel";
            this.mCancel.UseVisualStyleBackColor = true;
            // 
            // mOk
            // 
            this.mOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mOk.DialogResult = DialogResult.OK;
            this.mOk.Location = new Point(430, 277);
            this.mOk.Name = "mOk";
            this.mOk.Size = new Size(75, 23);
            this.mOk.TabIndex = 1;
            this.mOk.Text = "OK";
            this.mOk.UseVisualStyleBackColor = true;
            // 
            // mSettings
            // 
            this.mSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mSettings.Controls.Add(this.mMonthly);
            this.mSettings.Controls.Add(this.mWeekly);
            this.mSettings.Controls.Add(this.mDaily);
            this.mSettings.Controls.Add(this.label5);
            this.mSettings.Controls.Add(this.radioButton7);
            this.mSettings.Controls.Add(this.radioButton3);
            this.mSettings.Controls.Add(this.radioButton2);
            this.mSettings.Location = new Point(12, 12);
            this.mSettings.Name = "mSettings";
            this.mSettings.Size = new Size(574, 250);
            this.mSettings.TabIndex = 0;
            this.mSettings.TabStop = false;
            this.mSettings.Text = "Settings";
            // 
            // mMonthly
            // 
            this.mMonthly.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mMonthly.Controls.Add(this.mWeekOfMonth);
            this.mMonthly.Controls.Add(this.mDaysOfWeek);
            this.mMonthly.Controls.Add(this.mDaysOfMonth);
            this.mMonthly.Controls.Add(this.mMonths);
            this.mMonthly.Controls.Add(this.mMonthSpecificWeeks);
            this.mMonthly.Controls.Add(this.mMonthSpecificDays);
            this.mMonthly.Controls.Add(this.label10);
            this.mMonthly.Location = new Point(152, 18);
            this.mMonthly.Name = "mMonthly";
            this.mMonthly.Size = new Size(400, 120);
            this.mMonthly.TabIndex = 11;
            this.mMonthly.TabStop = false;
            // 
            // mWeekOfMonth
            // 
            this.mWeekOfMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mWeekOfMonth.FormattingEnabled = true;
            this.mWeekOfMonth.Location = new Point(99, 83);
            this.mWeekOfMonth.Name = "mWeekOfMonth";
            this.mWeekOfMonth.Size = new Size(117, 21);
            this.mWeekOfMonth.TabIndex = 5;
            // 
            // mDaysOfWeek
            // 
            this.mDaysOfWeek.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mDaysOfWeek.CheckBoxAlignment = DropDownCheckBoxes.BoxAlignment.Right;
            this.mDaysOfWeek.Columns = 1;
            this.mDaysOfWeek.Location = new Point(221, 83);
            this.mDaysOfWeek.MaximumSize = new Size(0, 20);
            this.mDaysOfWeek.MinimumSize = new Size(40, 20);
            this.mDaysOfWeek.Name = "mDaysOfWeek";
            this.mDaysOfWeek.Size = new Size(159, 20);
            this.mDaysOfWeek.TabIndex = 6;
            // 
            // mDaysOfMonth
            // 
            this.mDaysOfMonth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mDaysOfMonth.CheckBoxAlignment = DropDownCheckBoxes.BoxAlignment.Right;
            this.mDaysOfMonth.Columns = 1;
            this.mDaysOfMonth.Location = new Point(99, 54);
            this.mDaysOfMonth.MaximumSize = new Size(0, 20);
            this.mDaysOfMonth.MinimumSize = new Size(40, 20);
            this.mDaysOfMonth.Name = "mDaysOfMonth";
            this.mDaysOfMonth.Size = new Size(281, 20);
            this.mDaysOfMonth.TabIndex = 4;
            // 
            // mMonths
            // 
            this.mMonths.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mMonths.CheckBoxAlignment = DropDownCheckBoxes.BoxAlignment.Right;
            this.mMonths.Columns = 1;
            this.mMonths.Location = new Point(99, 25);
            this.mMonths.MaximumSize = new Size(0, 20);
            this.mMonths.MinimumSize = new Size(40, 20);
            this.mMonths.Name = "mMonths";
            this.mMonths.Size = new Size(281, 20);
            this.mMonths.TabIndex = 1;
            // 
            // mMonthSpecificWeeks
            // 
            this.mMonthSpecificWeeks.AutoSize = true;
            this.mMonthSpecificWeeks.Location = new Point(18, 85);
            this.mMonthSpecificWeeks.Name = "mMonthSpecificWeeks";
            this.mMonthSpecificWeeks.Size = new Size(42, 17);
            this.mMonthSpecificWeeks.TabIndex = 3;
            this.mMonthSpecificWeeks.Tag = "";
            this.mMonthSpecificWeeks.Text = "On:";
            this.mMonthSpecificWeeks.UseVisualStyleBackColor = true;
            // 
            // mMonthSpecificDays
            // 
            this.mMonthSpecificDays.AutoSize = true;
            this.mMonthSpecificDays.Checked = true;
            this.mMonthSpecificDays.Location = new Point(18, 56);
            this.mMonthSpecificDays.Name = "mMonthSpecificDays";
            this.mMonthSpecificDays.Size = new Size(52, 17);
            this.mMonthSpecificDays.TabIndex = 2;
            this.mMonthSpecificDays.TabStop = true;
            this.mMonthSpecificDays.Tag = "";
            this.mMonthSpecificDays.Text = "Days:";
            this.mMonthSpecificDays.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(15, 28);
            this.label10.Name = "label10";
            this.label10.Size = new Size(45, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Months:";
            // 
            // mWeekly
            // 
            this.mWeekly.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mWeekly.Controls.Add(this.mSaturday);
            this.mWeekly.Controls.Add(this.mFriday);
            this.mWeekly.Controls.Add(this.mThursday);
            this.mWeekly.Controls.Add(this.mWednesday);
            this.mWeekly.Controls.Add(this.mTuesday);
            this.mWeekly.Controls.Add(this.mMonday);
            this.mWeekly.Controls.Add(this.mSunday);
            this.mWeekly.Controls.Add(this.mRecurWeeks);
            this.mWeekly.Controls.Add(this.label2);
            this.mWeekly.Controls.Add(this.label9);
            this.mWeekly.Location = new Point(152, 18);
            this.mWeekly.Name = "mWeekly";
            this.mWeekly.Size = new Size(400, 120);
            this.mWeekly.TabIndex = 10;
            this.mWeekly.TabStop = false;
            // 
            // mSaturday
            // 
            this.mSaturday.AutoSize = true;
            this.mSaturday.Location = new Point(196, 86);
            this.mSaturday.Name = "mSaturday";
            this.mSaturday.Size = new Size(68, 17);
            this.mSaturday.TabIndex = 16;
            this.mSaturday.Text = "Saturday";
            this.mSaturday.UseVisualStyleBackColor = true;
            // 
            // mFriday
            // 
            this.mFriday.AutoSize = true;
            this.mFriday.Location = new Point(107, 86);
            this.mFriday.Name = "mFriday";
            this.mFriday.Size = new Size(54, 17);
            this.mFriday.TabIndex = 15;
            this.mFriday.Text = "Friday";
            this.mFriday.UseVisualStyleBackColor = true;
            // 
            // mThursday
            // 
            this.mThursday.AutoSize = true;
            this.mThursday.Location = new Point(18, 86);
            this.mThursday.Name = "mThursday";
            this.mThursday.Size = new Size(70, 17);
            this.mThursday.TabIndex = 14;
            this.mThursday.Text = "Thursday";
            this.mThursday.UseVisualStyleBackColor = true;
            // 
            // mWednesday
            // 
            this.mWednesday.AutoSize = true;
            this.mWednesday.Location = new Point(285, 59);
            this.mWednesday.Name = "mWednesday";
            this.mWednesday.Size = new Size(83, 17);
            this.mWednesday.TabIndex = 13;
            this.mWednesday.Text = "Wednesday";
            this.mWednesday.UseVisualStyleBackColor = true;
            // 
            // mTuesday
            // 
            this.mTuesday.AutoSize = true;
            this.mTuesday.Location = new Point(196, 59);
            this.mTuesday.Name = "mTuesday";
            this.mTuesday.Size = new Size(67, 17);
            this.mTuesday.TabIndex = 12;
            this.mTuesday.Text = "Tuesday";
            this.mTuesday.UseVisualStyleBackColor = true;
            // 
            // mMonday
            // 
            this.mMonday.AutoSize = true;
            this.mMonday.Location = new Point(107, 59);
            this.mMonday.Name = "mMonday";
            this.mMonday.Size = new Size(64, 17);
            this.mMonday.TabIndex = 11;
            this.mMonday.Text = "Monday";
            this.mMonday.UseVisualStyleBackColor = true;
            // 
            // mSunday
            // 
            this.mSunday.AutoSize = true;
            this.mSunday.Location = new Point(18, 59);
            this.mSunday.Name = "mSunday";
            this.mSunday.Size = new Size(62, 17);
            this.mSunday.TabIndex = 10;
            this.mSunday.Text = "Sunday";
            this.mSunday.UseVisualStyleBackColor = true;
            // 
            // mRecurWeeks
            // 
            this.mRecurWeeks.Location = new Point(132, 26);
            this.mRecurWeeks.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mRecurWeeks.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mRecurWeeks.Name = "mRecurWeeks";
            this.mRecurWeeks.Size = new Size(70, 20);
            this.mRecurWeeks.TabIndex = 8;
            this.mRecurWeeks.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(208, 28);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "week(s) on:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(15, 28);
            this.label9.Name = "label9";
            this.label9.Size = new Size(68, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Recur every:";
            // 
            // mDaily
            // 
            this.mDaily.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.mDaily.Controls.Add(this.mRecurDays);
            this.mDaily.Controls.Add(this.mFrequencyUnitsValue);
            this.mDaily.Controls.Add(this.label4);
            this.mDaily.Location = new Point(152, 18);
            this.mDaily.Name = "mDaily";
            this.mDaily.Size = new Size(400, 120);
            this.mDaily.TabIndex = 9;
            this.mDaily.TabStop = false;
            // 
            // mRecurDays
            // 
            this.mRecurDays.Location = new Point(132, 26);
            this.mRecurDays.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.mRecurDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.mRecurDays.Name = "mRecurDays";
            this.mRecurDays.Size = new Size(70, 20);
            this.mRecurDays.TabIndex = 8;
            this.mRecurDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // mFrequencyUnitsValue
            // 
            this.mFrequencyUnitsValue.AutoSize = true;
            this.mFrequencyUnitsValue.Location = new Point(208, 28);
            this.mFrequencyUnitsValue.Name = "mFrequencyUnitsValue";
            this.mFrequencyUnitsValue.Size = new Size(35, 13);
            this.mFrequencyUnitsValue.TabIndex = 9;
            this.mFrequencyUnitsValue.Text = "day(s)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(15, 28);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Recur every:";
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.Fixed3D;
            this.label5.Location = new Point(143, 18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(3, 218);
            this.label5.TabIndex = 4;
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new Point(19, 100);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new Size(62, 17);
            this.radioButton7.TabIndex = 3;
            this.radioButton7.Tag = "Months";
            this.radioButton7.Text = "Monthly";
            this.radioButton7.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new Point(19, 72);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(61, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Tag = "Weeks";
            this.radioButton3.Text = "Weekly";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.Location = new Point(19, 44);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(48, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Tag = "Days";
            this.radioButton2.Text = "Daily";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // TaskDialog
            // 
            this.AcceptButton = this.mOk;
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.mCancel;
            this.ClientSize = new Size(598, 312);
            this.Controls.Add(this.mSettings);
            this.Controls.Add(this.mCancel);
            this.Controls.Add(this.mOk);
            this.MinimumSize = new Size(614, 350);
            this.Name = "TaskDialog";
            this.Text = "New Task";
            this.mSettings.ResumeLayout(false);
            this.mSettings.PerformLayout();
            this.mMonthly.ResumeLayout(false);
            this.mMonthly.PerformLayout();
            this.mWeekly.ResumeLayout(false);
            this.mWeekly.PerformLayout();
            ((ISupportInitialize)(this.mRecurWeeks)).EndInit();
            this.mDaily.ResumeLayout(false);
            this.mDaily.PerformLayout();
            ((ISupportInitialize)(this.mRecurDays)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
