/*
 * Shows a Windows Forms dialog that creates or edits a scheduled-task trigger that runs once,
 * daily, weekly or monthly. OnDialogInit fills the drop-down lists and, when EditTrigger is set,
 * copies that trigger's values into the controls. OnUpdateUI shows the panel for the chosen
 * frequency and enables OK only when enough is selected. OnValidateInput rejects an early expiry,
 * day/month mismatches and a repeat interval longer than its duration. When the dialog closes with
 * OK, OnClosing builds a new trigger of the matching subclass and stores it in Trigger, so callers
 * set EditTrigger before the dialog opens and read Trigger after it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TELTATRO.AppKit;
using System.ComponentModel;
using System.Drawing;

namespace TELTATRO.TaskSchedulerKit
{
	public class TriggerDialog : Dialog
	{
		#region Input Fields

			/// <summary>
			/// These fields hold the last value computed by the matching property getters.
			/// OnDialogInit also reads them to decide which items start checked, so before any
			/// getter has run they hold defaults: None, or null for the list.
			/// </summary>
			DaysOfTheWeek mDays;
			DaysOfTheWeek mMonthDays;
			MonthsOfTheYear mMonthsOfYear;
			List<int> mDates;
			WhichWeek mWeek;
			/// <summary>
			/// Both masks are filled in the constructor and used only by OnValidateInput to test
			/// whether selected days 30 and 31 exist in some chosen month.
			/// </summary>
			MonthsOfTheYear mThirtyDayMonths;
			MonthsOfTheYear mThirtyOneDayMonths;
			

		/// <summary>
		/// Read only by OnDialogInit, so it must be assigned before the dialog initialises to take
		/// effect.
		/// </summary>
		private StartableTrigger mEditTrigger;
		/// <summary>
		/// OnClosing resets this to null and assigns a new trigger only when the dialog closes with
		/// OK.
		/// </summary>
		private StartableTrigger mTrigger;
		#endregion

		#region UI
		#region Design
		/// <summary>
		/// Disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox mAdvancedSettings;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown mRecurDays;
		private System.Windows.Forms.Label mFrequencyUnitsValue;
		private System.Windows.Forms.DateTimePicker mStartTime;
		private System.Windows.Forms.DateTimePicker mStartDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox mSettings;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton7;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox mOneTime;
		private System.Windows.Forms.GroupBox mMonthly;
		private System.Windows.Forms.GroupBox mDaily;
		private System.Windows.Forms.GroupBox mWeekly;
		private System.Windows.Forms.CheckBox mWednesday;
		private System.Windows.Forms.CheckBox mTuesday;
		private System.Windows.Forms.CheckBox mMonday;
		private System.Windows.Forms.CheckBox mSunday;
		private System.Windows.Forms.NumericUpDown mRecurWeeks;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox mSaturday;
		private System.Windows.Forms.CheckBox mFriday;
		private System.Windows.Forms.CheckBox mThursday;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.RadioButton mMonthSpecificWeeks;
		private System.Windows.Forms.RadioButton mMonthSpecificDays;
		private System.Windows.Forms.ComboBox mRepeatEveryUnits;
		private System.Windows.Forms.CheckBox mHasRepeat;
		private System.Windows.Forms.Button mOk;
		private System.Windows.Forms.Button mCancel;
		private System.Windows.Forms.NumericUpDown mRepeatDuration;
		private System.Windows.Forms.ComboBox mRepeatDurationUnits;
		private System.Windows.Forms.NumericUpDown mRepeatEvery;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox mEnabled;
		private System.Windows.Forms.CheckBox mHasExpirationDate;
		private System.Windows.Forms.DateTimePicker mExpirationDate;
		private ControlsKit.DropDownCheckBoxes mDaysOfWeek;
		private ControlsKit.DropDownCheckBoxes mDaysOfMonth;
		private ControlsKit.DropDownCheckBoxes mMonths;
		private System.Windows.Forms.ComboBox mWeekOfMonth;
		#endregion
		#endregion

		#region Constructors
		public TriggerDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.HelpSystemCSHID = "New_Trigger_Dialog";

			// February belongs to neither mask, so day 30 needs a month from either mask and day
			// 31 needs one from the 31-day mask.
			mThirtyDayMonths = 
				MonthsOfTheYear.April |
				MonthsOfTheYear.June |
				MonthsOfTheYear.September |
				MonthsOfTheYear.November;
			mThirtyOneDayMonths = 
				MonthsOfTheYear.January |
				MonthsOfTheYear.March |
				MonthsOfTheYear.May |
				MonthsOfTheYear.July |
				MonthsOfTheYear.August |
				MonthsOfTheYear.October |
				MonthsOfTheYear.December;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Its values are loaded into the controls but it is never modified. The edited result is
		/// returned through Trigger as a separate object.
		/// </summary>
		public StartableTrigger EditTrigger
		{
			get
			{
				return(mEditTrigger);
			}
			set
			{
				mEditTrigger = value;
			}
		}

		/// <summary>
		/// Stays null after Cancel, or after any close that OnClosing does not complete with OK.
		/// </summary>
		public StartableTrigger Trigger
		{
			get
			{
				return(mTrigger);
			}
			set
			{
				mTrigger = value;
			}
		}

		/// <summary>
		/// The frequency radio buttons carry the Tags Once, Days, Weeks and Months, which are
		/// FrequencyUnits member names. The returned value's text is parsed by name, so Enum.Parse
		/// throws for any other text, and a null value falls back to Once.
		/// </summary>
		public FrequencyUnits RunFrequency
		{
			get
			{
				object o = GetControl(mSettings);

				return(
					o == null ? 
					FrequencyUnits.Once : 
					(FrequencyUnits) Enum.Parse(typeof(FrequencyUnits), o.ToString()));
			}
		}

		public DateTime StartDateTime
		{
			get
			{
				// Joins the date part of the date picker with the time of day of the time picker.
				// For example, a picked date plus a 14:30 time gives that date at 14:30, whatever
				// date the time picker itself holds.
				return(mStartDate.Value.Date.Add(mStartTime.Value.TimeOfDay));
			}
		}

		/// <summary>
		/// ORs one flag for each checked weekday box, and also stores the result in mDays. With no
		/// box checked it returns None, which keeps OK disabled for weekly triggers.
		/// </summary>
		public DaysOfTheWeek DaysOfWeek
		{
			get
			{
				mDays = DaysOfTheWeek.None;
				if (mSunday.Checked)
				{
					mDays |= DaysOfTheWeek.Sunday;
				}
				if (mMonday.Checked)
				{
					mDays |= DaysOfTheWeek.Monday;
				}
				if (mTuesday.Checked)
				{
					mDays |= DaysOfTheWeek.Tuesday;
				}
				if (mWednesday.Checked)
				{
					mDays |= DaysOfTheWeek.Wednesday;
				}
				if (mThursday.Checked)
				{
					mDays |= DaysOfTheWeek.Thursday;
				}
				if (mFriday.Checked)
				{
					mDays |= DaysOfTheWeek.Friday;
				}
				if (mSaturday.Checked)
				{
					mDays |= DaysOfTheWeek.Saturday;
				}
				return(mDays);
			}
		}

		/// <summary>
		/// The selected keys are the DaysOfTheWeek values added in OnDialogInit. Unlike Months and
		/// DaysOfMonth, this getter does not check the run frequency.
		/// </summary>
		public DaysOfTheWeek MonthDaysOfWeek
		{
			get
			{
				mMonthDays = DaysOfTheWeek.None;
				foreach (DaysOfTheWeek day in mDaysOfWeek.SelectedItems.Keys)
				{
					mMonthDays |= day;
				}
				return(mMonthDays);
			}
		}

		/// <summary>
		/// Returns None unless the frequency is Months, even if items are still checked in the list.
		/// </summary>
		public MonthsOfTheYear Months
		{
			get
			{
				mMonthsOfYear = MonthsOfTheYear.None;
				if (RunFrequency == FrequencyUnits.Months)
				{
					foreach (MonthsOfTheYear month in mMonths.SelectedItems.Keys)
					{
						mMonthsOfYear |= month;
					}
				}
				return(mMonthsOfYear);
			}
		}

		/// <summary>
		/// Builds a new list on every call and replaces mDates. The list is empty unless the
		/// frequency is Months, and otherwise holds the checked day numbers in the order the
		/// drop-down reports them.
		/// </summary>
		public List<int> DaysOfMonth
		{
			get
			{
				mDates = new List<int>();
				if (RunFrequency == FrequencyUnits.Months)
				{
					foreach (int day in mDaysOfMonth.SelectedItems.Keys)
					{
						mDates.Add(day);
					}
				}
				return(mDates);
			}
		}

		public WhichWeek WeekOfMonth
		{
			get
			{
				// Returns None when no week is selected.
				object o = GetControl(mWeekOfMonth);
				if (o == null)
				{
					return(WhichWeek.None);
				}
				return((WhichWeek) o);
			}
		}
		#endregion

		#region Translation
		/// <summary>
		/// Each S.Get call pairs a numeric id with the same English text the designer assigns, so
		/// both sources use matching text.
		/// </summary>
		public override void InitLocalizedStrings()
		{
			base.InitLocalizedStrings ();

			mAdvancedSettings.Text = S.Get(35,"Advanced Settings");
			mHasExpirationDate.Text = S.Get(37,"Expire:");
			label3.Text = S.Get(38,"for a duration of:");
			mHasRepeat.Text = S.Get(39,"Repeat task every:");
			label4.Text = S.Get(40,"Recur every:");
			label1.Text = S.Get(42,"Start:");
			mMonthSpecificWeeks.Text = S.Get(44,"On:");
			mMonthSpecificDays.Text = S.Get(45,"Days:");
			label10.Text = S.Get(46,"Months:");
			label2.Text = S.Get(54,"week(s) on:");
			// Reuses id 40 because the daily and weekly panels share the label text.
			label9.Text = S.Get(40,"Recur every:");
			radioButton1.Text = S.Get(59,"One time");
			this.Text = S.Get(60,"New Trigger");
			mEnabled.Text = SharedStrings.Enabled;
			mSettings.Text = S.Get(43,"Settings");

			// Ids 25 to 31 are the same ones used for the day items of mDaysOfWeek in
			// OnDialogInit.
			mSaturday.Text = S.Get(31,"Saturday");
			mFriday.Text = S.Get(30,"Friday");
			mThursday.Text = S.Get(29,"Thursday");
			mWednesday.Text = S.Get(28,"Wednesday");
			mTuesday.Text = S.Get(27,"Tuesday");
			mMonday.Text = S.Get(26,"Monday");
			mSunday.Text = S.Get(25,"Sunday");

			radioButton7.Text = S.Get(56,"Monthly");
			radioButton3.Text = S.Get(57,"Weekly");
			radioButton2.Text = S.Get(58,"Daily");
			mOk.Text = SharedStrings.DialogOK;
			mCancel.Text = SharedStrings.DialogCancel;
			mFrequencyUnitsValue.Text = S.Get(84,"day(s)"); 
		}
		#endregion

		/// <summary>
		/// Adds no behaviour of its own and only forwards to the base class.
		/// </summary>
		protected override bool OnControlClicked(Control c)
		{
			return base.OnControlClicked (c);
		}

		/// <summary>
		/// Runs in two phases. List filling is skipped in PreviewMode, but loading the edited
		/// trigger always runs, and the base handler is called last, after the controls hold their
		/// values.
		/// </summary>
		protected override void OnDialogInit(EventArgs e)
		{
			if (!PreviewMode)
			{
				AddList(mRepeatEveryUnits, FrequencyUnits.Minutes, S.Get(1, "Minute(s)"));
				AddList(mRepeatEveryUnits, FrequencyUnits.Hours, S.Get(2, "Hour(s)"));
				// By default the interval unit is Hours and the duration unit is Days.
				SetControl(mRepeatEveryUnits, FrequencyUnits.Hours);

				AddList(mRepeatDurationUnits, FrequencyUnits.Minutes, S.Get(1, "Minute(s)"));
				AddList(mRepeatDurationUnits, FrequencyUnits.Hours, S.Get(2, "Hour(s)"));
				AddList(mRepeatDurationUnits, FrequencyUnits.Days, S.Get(5, "Day(s)"));
				SetControl(mRepeatDurationUnits, FrequencyUnits.Days);

				// mDays is whatever the DaysOfWeek getter last stored. On the first open it is
				// None, so no weekday starts checked.
				mSunday.Checked = (mDays & DaysOfTheWeek.Sunday) != 0;
				mMonday.Checked = (mDays & DaysOfTheWeek.Monday) != 0;
				mTuesday.Checked = (mDays & DaysOfTheWeek.Tuesday) != 0;
				mWednesday.Checked = (mDays & DaysOfTheWeek.Wednesday) != 0;
				mThursday.Checked = (mDays & DaysOfTheWeek.Thursday) != 0;
				mFriday.Checked = (mDays & DaysOfTheWeek.Friday) != 0;
				mSaturday.Checked = (mDays & DaysOfTheWeek.Saturday) != 0;

				// The select-all item starts unchecked.
				mMonths.AddSelectAllItem(S.Get(6,"<Select all months>"),false);
				mMonths.AddItem(S.Get(7,"January"),
				                MonthsOfTheYear.January,
				                (mMonthsOfYear & MonthsOfTheYear.January) != 0);
				mMonths.AddItem(S.Get(8,"February"),
				                MonthsOfTheYear.February,
				                (mMonthsOfYear & MonthsOfTheYear.February) != 0);
				mMonths.AddItem(S.Get(9,"March"),
				                MonthsOfTheYear.March,
				                (mMonthsOfYear & MonthsOfTheYear.March) != 0);
				mMonths.AddItem(S.Get(10,"April"),
				                MonthsOfTheYear.April,
				                (mMonthsOfYear & MonthsOfTheYear.April) != 0);
				mMonths.AddItem(S.Get(11,"May"),
				                MonthsOfTheYear.May,
				                (mMonthsOfYear & MonthsOfTheYear.May) != 0);
				mMonths.AddItem(S.Get(12,"June"),
				                MonthsOfTheYear.June,
				                (mMonthsOfYear & MonthsOfTheYear.June) != 0);
				mMonths.AddItem(S.Get(13,"July"),
				                MonthsOfTheYear.July,
				                (mMonthsOfYear & MonthsOfTheYear.July) != 0);
				mMonths.AddItem(S.Get(14,"August"),
				                MonthsOfTheYear.August,
				                (mMonthsOfYear & MonthsOfTheYear.August) != 0);
				mMonths.AddItem(S.Get(15,"September"),
				                MonthsOfTheYear.September,
				                (mMonthsOfYear & MonthsOfTheYear.September) != 0);
				mMonths.AddItem(S.Get(16,"October"),
				                MonthsOfTheYear.October,
				                (mMonthsOfYear & MonthsOfTheYear.October) != 0);
				mMonths.AddItem(S.Get(17,"November"),
				                MonthsOfTheYear.November,
				                (mMonthsOfYear & MonthsOfTheYear.November) != 0);
				mMonths.AddItem(S.Get(18,"December"),
				                MonthsOfTheYear.December,
				                (mMonthsOfYear & MonthsOfTheYear.December) != 0);

				// mDates stays null until the DaysOfMonth getter runs. An empty list lets the
				// Contains calls below work.
				if (mDates == null)
				{
					mDates = new List<int>();
				}
				// Offers days 1 to 31 for every month, keyed by int, and spreads them over seven
				// columns. Later code checks these items by int day number.
				for(int i = 1; i <= 31; i++)
				{
					mDaysOfMonth.AddItem(i.ToString(),i,mDates.Contains(i));
				}
				mDaysOfMonth.Columns = 7;

				AddList(mWeekOfMonth, WhichWeek.FirstWeek, S.Get(19,"First"));
				AddList(mWeekOfMonth, WhichWeek.SecondWeek, S.Get(20,"Second"));
				AddList(mWeekOfMonth, WhichWeek.ThirdWeek, S.Get(21,"Third"));
				AddList(mWeekOfMonth, WhichWeek.FourthWeek, S.Get(22,"Fourth"));
				AddList(mWeekOfMonth, WhichWeek.LastWeek, S.Get(23,"Last"));
				// Preselects the first week by name, then moves to mWeek when that holds a week.
				// If mWeek is not among the items, IndexOf returns -1, which clears the selection.
				SetControl(mWeekOfMonth, WhichWeek.FirstWeek.ToString());
				if (mWeek != WhichWeek.None)
				{
					mWeekOfMonth.SelectedIndex = mWeekOfMonth.Items.IndexOf(mWeek);
				}

				mDaysOfWeek.AddSelectAllItem(S.Get(24,"<Select all days>"), false);
				mDaysOfWeek.AddItem(S.Get(25,"Sunday"), DaysOfTheWeek.Sunday, (mMonthDays & DaysOfTheWeek.Sunday) != 0);
				mDaysOfWeek.AddItem(S.Get(26,"Monday"), DaysOfTheWeek.Monday, (mMonthDays & DaysOfTheWeek.Monday) != 0);
				mDaysOfWeek.AddItem(S.Get(27,"Tuesday"), DaysOfTheWeek.Tuesday, (mMonthDays & DaysOfTheWeek.Tuesday) != 0);
				mDaysOfWeek.AddItem(S.Get(28,"Wednesday"), DaysOfTheWeek.Wednesday, (mMonthDays & DaysOfTheWeek.Wednesday) != 0);
				mDaysOfWeek.AddItem(S.Get(29,"Thursday"), DaysOfTheWeek.Thursday, (mMonthDays & DaysOfTheWeek.Thursday) != 0);
				mDaysOfWeek.AddItem(S.Get(30,"Friday"), DaysOfTheWeek.Friday, (mMonthDays & DaysOfTheWeek.Friday) != 0);
				mDaysOfWeek.AddItem(S.Get(31,"Saturday"), DaysOfTheWeek.Saturday, (mMonthDays & DaysOfTheWeek.Saturday) != 0);
			}

			if (mEditTrigger != null)
			{
				mStartDate.Value = mEditTrigger.BeginDate;
				// Builds the time from StartHour and StartMinute on BeginDate's date. Only the
				// time of day of this picker is read back later.
				mStartTime.Value = mEditTrigger.BeginDate.Date.Add(new TimeSpan(mEditTrigger.StartHour,mEditTrigger.StartMinute, 0));
				mHasExpirationDate.Checked = mEditTrigger.HasEndDate;
				if (mEditTrigger.HasEndDate)
				{
					mExpirationDate.Value = mEditTrigger.EndDate;
				}

				// Repeat counts as on only when both the duration and the interval are nonzero.
				mHasRepeat.Checked = (mEditTrigger.DurationMinutes != 0 &&  mEditTrigger.IntervalMinutes != 0);
				if (mHasRepeat.Checked)
				{
					FrequencyUnits unit;
					int amount;

					// Shows each value in the largest unit that divides it evenly. For example,
					// 2880 minutes becomes 2 Days, 120 becomes 2 Hours and 90 stays 90 Minutes.
					unit = GetFrequencyUnits(mEditTrigger.DurationMinutes);
					SetControl(mRepeatDurationUnits, unit);
					amount = GetFrequency(unit, mEditTrigger.DurationMinutes);
					SetControl(mRepeatDuration, amount);

					unit = GetFrequencyUnits(mEditTrigger.IntervalMinutes);
					SetControl(mRepeatEveryUnits, unit);
					amount = GetFrequency(unit, mEditTrigger.IntervalMinutes);
					SetControl(mRepeatEvery, amount);
				}
				mEnabled.Checked = !mEditTrigger.Disabled;

				// The types are tested in this order. If no branch matches, the frequency radio
				// buttons stay as the designer set them, with One time checked.
				if (mEditTrigger as RunOnceTrigger != null)
				{
					SetControl(mSettings, FrequencyUnits.Once.ToString());
				}
				else if (mEditTrigger as DailyTrigger != null)
				{
					SetControl(mSettings, FrequencyUnits.Days.ToString());
					DailyTrigger dt = mEditTrigger as DailyTrigger;
					mRecurDays.Value = dt.DaysInterval;
				}
				else if (mEditTrigger as WeeklyTrigger != null)
				{
					SetControl(mSettings, FrequencyUnits.Weeks.ToString());
					WeeklyTrigger wt = mEditTrigger as WeeklyTrigger;
					mRecurWeeks.Value = wt.WeeksInterval;
					mSunday.Checked = (wt.WeekDays & DaysOfTheWeek.Sunday) != 0;
					mMonday.Checked = (wt.WeekDays & DaysOfTheWeek.Monday) != 0;
					mTuesday.Checked = (wt.WeekDays & DaysOfTheWeek.Tuesday) != 0;
					mWednesday.Checked = (wt.WeekDays & DaysOfTheWeek.Wednesday) != 0;
					mThursday.Checked = (wt.WeekDays & DaysOfTheWeek.Thursday) != 0;
					mFriday.Checked = (wt.WeekDays & DaysOfTheWeek.Friday) != 0;
					mSaturday.Checked = (wt.WeekDays & DaysOfTheWeek.Saturday) != 0;
				}
				else if (mEditTrigger as MonthlyTrigger != null)
				{
					SetControl(mSettings, FrequencyUnits.Months.ToString());
					MonthlyTrigger mt = mEditTrigger as MonthlyTrigger;
					// Checks each month item whose flag bit is set in the trigger's Months.
					BindFlags(mMonths, typeof(MonthsOfTheYear), (int) mt.Months);
					foreach(int day in mt.Days)
					{
						// Day numbers match the int keys added for days 1 to 31 above.
						mDaysOfMonth.SetItemChecked(day, true);
					}
				}
				else if (mEditTrigger as MonthlyDOWTrigger != null)
				{
					SetControl(mSettings, FrequencyUnits.Months.ToString());
					MonthlyDOWTrigger mt = mEditTrigger as MonthlyDOWTrigger;
					BindFlags(mMonths, typeof(MonthsOfTheYear), (int) mt.Months);
					BindFlags(mDaysOfWeek, typeof(DaysOfTheWeek), (int) mt.WeekDays);
					// Switches monthly mode from Days, which the designer checks by default, to
					// the week-of-month option.
					mMonthSpecificWeeks.Checked= true;
					SetControl(mWeekOfMonth, mt.WhichWeeks.ToString());
				}
			}

			base.OnDialogInit (e);
		}

		protected override void OnDialogVisible(EventArgs e)
		{
			base.OnDialogVisible (e);
		}

		/// <summary>
		/// The four frequency panels share one location and size, so exactly the one matching the
		/// current frequency is visible.
		/// </summary>
		protected override void OnUpdateUI(Control c)
		{
			FrequencyUnits freq = this.RunFrequency;
			
			mOneTime.Visible = (freq == FrequencyUnits.Once);
			mDaily.Visible = (freq == FrequencyUnits.Days);
			mWeekly.Visible = (freq == FrequencyUnits.Weeks);
			mMonthly.Visible = (freq == FrequencyUnits.Months);

			mRepeatEvery.Enabled = mHasRepeat.Checked;
			mRepeatEveryUnits.Enabled = mHasRepeat.Checked;
			mRepeatDuration.Enabled = mHasRepeat.Checked;
			mRepeatDurationUnits.Enabled = mHasRepeat.Checked;

			mExpirationDate.Enabled = mHasExpirationDate.Checked;

			mDaysOfMonth.Enabled = mMonthSpecificDays.Checked;
			mWeekOfMonth.Enabled = mMonthSpecificWeeks.Checked;
			mDaysOfWeek.Enabled = mMonthSpecificWeeks.Checked;

			// For example, Monthly with January and day 15 checked in Days mode enables OK. With
			// no month checked, Months is None and OK stays disabled.
			mOk.Enabled =
					freq == FrequencyUnits.Once || 
					freq == FrequencyUnits.Days ||
					(freq == FrequencyUnits.Weeks && this.DaysOfWeek != 0) ||
					(freq == FrequencyUnits.Months && this.Months != 0 &&
					((mMonthSpecificWeeks.Checked && this.MonthDaysOfWeek != 0) ||
					(mMonthSpecificDays.Checked && this.DaysOfMonth.Count > 0)));

			base.OnUpdateUI (c);
		}

		/// <summary>
		/// Stops at the first failed check, reports it and sets Cancel.
		/// </summary>
		protected override void OnValidateInput(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidateInput (e);

			// Compares the full start date and time with the expiry picker's value. An expiry
			// equal to the start is also rejected.
			if (mHasExpirationDate.Checked && StartDateTime >= mExpirationDate.Value)
			{
				UA.ReportException(S.Get(32, "Expiration date must be later than start date."),this.Text);
				e.Cancel = true;
				return;
			}
			else if (RunFrequency == FrequencyUnits.Months && mMonthSpecificDays.Checked)
			{
				// A day only needs to exist in at least one chosen month. Day 31 with only April
				// and June fails because the result of ANDing with the 31-day mask is 0. Day 30
				// with February and April passes.
				if ((DaysOfMonth.Contains(30) && ((Months & (mThirtyDayMonths | mThirtyOneDayMonths)) == 0)) ||
					(DaysOfMonth.Contains(31) && ((Months & mThirtyOneDayMonths) == 0)))
				{
					UA.ReportException(S.Get(33, "You have selected a day that is not in any of the specified months. You must include at least one month that has all of the selected days."),this.Text);
					e.Cancel = true;
					return;
				}
			}

			if (mHasRepeat.Checked)
			{
				// Both values are converted to minutes before comparing. For example, every 2
				// hours (120) for 90 minutes fails because 90 is less than 120.
				int d = GetMinutes((FrequencyUnits) this.GetControl(this.mRepeatDurationUnits), (int) this.mRepeatDuration.Value);
				int t = GetMinutes((FrequencyUnits) this.GetControl(this.mRepeatEveryUnits), (int) this.mRepeatEvery.Value);

				if (d < t)
				{
					UA.ReportException(S.Get(34, "The repetition interval value must be less than or equal to the repetition duration."),this.Text);
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Returns early if the base handler already cancelled the close.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing (e);

			if (e.Cancel)
			{
				return;
			}

			mTrigger = null;
			if (this.DialogResult == DialogResult.OK)
			{
				// Each case reads the start hour and minute from the time picker, narrowed to
				// short for the trigger constructors.
				switch(RunFrequency)
				{
					case FrequencyUnits.Days:
						mTrigger = new DailyTrigger(
							(short) mStartTime.Value.Hour, 
							(short) mStartTime.Value.Minute, 
							(short) mRecurDays.Value);
						break;
					case FrequencyUnits.Months:
						// Week-of-month mode builds a MonthlyDOWTrigger, and Days mode builds a
						// MonthlyTrigger with the checked day numbers.
						if (mMonthSpecificWeeks.Checked)
						{
							mTrigger = new MonthlyDOWTrigger(
								(short) mStartTime.Value.Hour,
								(short) mStartTime.Value.Minute,
								this.MonthDaysOfWeek,
								this.WeekOfMonth,
								this.Months);
						}
						else
						{
							mTrigger = new MonthlyTrigger(
								(short) mStartTime.Value.Hour,
								(short) mStartTime.Value.Minute,
								this.DaysOfMonth.ToArray(),
								this.Months);
						}
						break;
					case FrequencyUnits.Once:
						mTrigger = new RunOnceTrigger(this.StartDateTime);
						break;
					case FrequencyUnits.Weeks:
						mTrigger = new WeeklyTrigger(
							(short) mStartTime.Value.Hour,
							(short) mStartTime.Value.Minute,
							this.DaysOfWeek,
							(short) mRecurWeeks.Value);
						break;
				}

				// Every trigger type gets the combined start date and time, including the run-once
				// trigger.
				mTrigger.BeginDate = StartDateTime;
				if (mHasExpirationDate.Checked)
				{
					// Without the expiry box checked, EndDate keeps whatever the new trigger was
					// constructed with.
					mTrigger.EndDate = mExpirationDate.Value;
				}
				
				if (mHasRepeat.Checked)
				{
					// Each setter has its own try, so a rejected duration does not stop the
					// interval from being set. Errors are only reported, and the trigger is still
					// kept.
					try
					{
						mTrigger.DurationMinutes = GetMinutes((FrequencyUnits) this.GetControl(mRepeatDurationUnits), (int) mRepeatDuration.Value);
					}
					catch (Exception exc)
					{
						UA.ReportException(exc.Message);
					}
					try
					{
						mTrigger.IntervalMinutes = GetMinutes((FrequencyUnits) this.GetControl(mRepeatEveryUnits), (int) mRepeatEvery.Value);
					}
					catch (Exception exc)
					{
						UA.ReportException(exc.Message);
					}
				}

				// The Enabled box maps inversely onto Disabled.
				mTrigger.Disabled = !mEnabled.Checked;
			}
		}

		#region Useful Stuff
		/// <summary>
		/// The 1440 test must come before the 60 test because every multiple of 1440 is also a
		/// multiple of 60. Zero and negative values fall back to Minutes.
		/// </summary>
		private FrequencyUnits GetFrequencyUnits(int minutes)
		{
			if (minutes <= 0)
			{
				return (FrequencyUnits.Minutes);
			}
			else if (minutes % 1440 == 0)
			{
				return (FrequencyUnits.Days);
			}
			else if (minutes % 60 == 0)
			{
				return (FrequencyUnits.Hours);
			}

			return (FrequencyUnits.Minutes);
		}

		/// <summary>
		/// Uses integer division, which is exact when the unit came from GetFrequencyUnits. Any
		/// other unit returns -1.
		/// </summary>
		private int GetFrequency(FrequencyUnits units, int minutes) 
		{
			if (units == FrequencyUnits.Minutes)
			{
				return minutes;
			}
			else if (units == FrequencyUnits.Hours)
			{
				return minutes / 60;
			}
			else if (units == FrequencyUnits.Days)
			{
				return minutes / 60/24;
			}

			return -1;
		}
		/// <summary>
		/// The inverse of GetFrequency, so 3 Days gives 3 × 60 × 24 = 4320. The repeat spinners
		/// keep the NumericUpDown default maximum of 100, so the largest result is 144000 minutes.
		/// Any other unit returns -1.
		/// </summary>
		private int GetMinutes(FrequencyUnits units, int frequency)
		{
			if (units == FrequencyUnits.Minutes)
			{
				return frequency;
			}
			else if (units == FrequencyUnits.Hours)
			{
				return frequency * 60;
			}
			else if (units == FrequencyUnits.Days)
			{
				return frequency * 60 * 24;
			}

			return -1;
		}

		/// <summary>
		/// Tests every value of the enum type, including zero and composite members, against value
		/// with a bitwise AND, and checks the item when any bit overlaps.
		/// </summary>
		private void BindFlags(ControlsKit.DropDownCheckBoxes control, Type type, int value)
		{
			foreach (object o in Enum.GetValues(type))
			{
				control.SetItemChecked(o, (Convert.ToInt32(o) & value) != 0);
			}
		}
		#endregion

		/// <summary>
		/// Disposes the designer components container before calling the base implementation.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TriggerDialog));
			mAdvancedSettings = new GroupBox();
			mEnabled = new CheckBox();
			mHasExpirationDate = new CheckBox();
			mExpirationDate = new DateTimePicker();
			mRepeatDuration = new NumericUpDown();
			mRepeatDurationUnits = new ComboBox();
			mRepeatEvery = new NumericUpDown();
			label3 = new Label();
			mRepeatEveryUnits = new ComboBox();
			mHasRepeat = new CheckBox();
			label4 = new Label();
			mRecurDays = new NumericUpDown();
			mFrequencyUnitsValue = new Label();
			mStartTime = new DateTimePicker();
			mStartDate = new DateTimePicker();
			label1 = new Label();
			mSettings = new GroupBox();
			mMonthly = new GroupBox();
			mWeekOfMonth = new ComboBox();
			mDaysOfWeek = new ControlsKit.DropDownCheckBoxes();
			mDaysOfMonth = new ControlsKit.DropDownCheckBoxes();
			mMonths = new ControlsKit.DropDownCheckBoxes();
			mMonthSpecificWeeks = new RadioButton();
			mMonthSpecificDays = new RadioButton();
			label10 = new Label();
			mWeekly = new GroupBox();
			mSaturday = new CheckBox();
			mFriday = new CheckBox();
			mThursday = new CheckBox();
			mWednesday = new CheckBox();
			mTuesday = new CheckBox();
			mMonday = new CheckBox();
			mSunday = new CheckBox();
			mRecurWeeks = new NumericUpDown();
			label2 = new Label();
			label9 = new Label();
			mDaily = new GroupBox();
			mOneTime = new GroupBox();
			label5 = new Label();
			radioButton7 = new RadioButton();
			radioButton3 = new RadioButton();
			radioButton2 = new RadioButton();
			radioButton1 = new RadioButton();
			mOk = new Button();
			mCancel = new Button();
			mAdvancedSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(mRepeatDuration)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mRepeatEvery)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mRecurDays)).BeginInit();
			mSettings.SuspendLayout();
			mMonthly.SuspendLayout();
			mWeekly.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(mRecurWeeks)).BeginInit();
			mDaily.SuspendLayout();
			SuspendLayout();
			// 
			// mAdvancedSettings
			// 
			mAdvancedSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mAdvancedSettings.Controls.Add(mEnabled);
			mAdvancedSettings.Controls.Add(mHasExpirationDate);
			mAdvancedSettings.Controls.Add(mExpirationDate);
			mAdvancedSettings.Controls.Add(mRepeatDuration);
			mAdvancedSettings.Controls.Add(mRepeatDurationUnits);
			mAdvancedSettings.Controls.Add(mRepeatEvery);
			mAdvancedSettings.Controls.Add(label3);
			mAdvancedSettings.Controls.Add(mRepeatEveryUnits);
			mAdvancedSettings.Controls.Add(mHasRepeat);
			mAdvancedSettings.Location = new Point(12, 198);
			mAdvancedSettings.Name = "mAdvancedSettings";
			mAdvancedSettings.Size = new Size(574, 145);
			mAdvancedSettings.TabIndex = 1;
			mAdvancedSettings.TabStop = false;
			mAdvancedSettings.Text = "Advanced Settings";
			// 
			// mEnabled
			// 
			mEnabled.AutoSize = true;
			mEnabled.Checked = true;
			mEnabled.CheckState = CheckState.Checked;
			mEnabled.Location = new Point(14, 115);
			mEnabled.Name = "mEnabled";
			mEnabled.Size = new Size(65, 17);
			mEnabled.TabIndex = 8;
			mEnabled.Text = "Enabled";
			mEnabled.UseVisualStyleBackColor = true;
			// 
			// mHasExpirationDate
			// 
			mHasExpirationDate.AutoSize = true;
			mHasExpirationDate.Location = new Point(14, 83);
			mHasExpirationDate.Name = "mHasExpirationDate";
			mHasExpirationDate.Size = new Size(58, 17);
			mHasExpirationDate.TabIndex = 6;
			mHasExpirationDate.Text = "Expire:";
			mHasExpirationDate.UseVisualStyleBackColor = true;
			// 
			// mExpirationDate
			// 
			mExpirationDate.Format = DateTimePickerFormat.Short;
			mExpirationDate.Location = new Point(222, 80);
			mExpirationDate.Name = "mExpirationDate";
			mExpirationDate.Size = new Size(168, 20);
			mExpirationDate.TabIndex = 7;
			// 
			// mRepeatDuration
			// 
			mRepeatDuration.Location = new Point(222, 54);
			mRepeatDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			mRepeatDuration.Name = "mRepeatDuration";
			mRepeatDuration.Size = new Size(59, 20);
			mRepeatDuration.TabIndex = 4;
			mRepeatDuration.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// mRepeatDurationUnits
			// 
			mRepeatDurationUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			mRepeatDurationUnits.FormattingEnabled = true;
			mRepeatDurationUnits.Location = new Point(286, 53);
			mRepeatDurationUnits.Name = "mRepeatDurationUnits";
			mRepeatDurationUnits.Size = new Size(121, 21);
			mRepeatDurationUnits.TabIndex = 5;
			// 
			// mRepeatEvery
			// 
			mRepeatEvery.Location = new Point(222, 26);
			mRepeatEvery.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			mRepeatEvery.Name = "mRepeatEvery";
			mRepeatEvery.Size = new Size(59, 20);
			mRepeatEvery.TabIndex = 1;
			mRepeatEvery.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(36, 56);
			label3.Name = "label3";
			label3.Size = new Size(84, 13);
			label3.TabIndex = 3;
			label3.Text = "for a duration of:";
			// 
			// mRepeatEveryUnits
			// 
			mRepeatEveryUnits.DropDownStyle = ComboBoxStyle.DropDownList;
			mRepeatEveryUnits.FormattingEnabled = true;
			mRepeatEveryUnits.Location = new Point(286, 26);
			mRepeatEveryUnits.Name = "mRepeatEveryUnits";
			mRepeatEveryUnits.Size = new Size(121, 21);
			mRepeatEveryUnits.TabIndex = 2;
			// 
			// mHasRepeat
			// 
			mHasRepeat.AutoSize = true;
			mHasRepeat.Location = new Point(14, 28);
			mHasRepeat.Name = "mHasRepeat";
			mHasRepeat.Size = new Size(116, 17);
			mHasRepeat.TabIndex = 0;
			mHasRepeat.Text = "Repeat task every:";
			mHasRepeat.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(15, 28);
			label4.Name = "label4";
			label4.Size = new Size(68, 13);
			label4.TabIndex = 6;
			label4.Text = "Recur every:";
			// 
			// mRecurDays
			// 
			mRecurDays.Location = new Point(132, 26);
			mRecurDays.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			mRecurDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			mRecurDays.Name = "mRecurDays";
			mRecurDays.Size = new Size(70, 20);
			mRecurDays.TabIndex = 8;
			mRecurDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// mFrequencyUnitsValue
			// 
			mFrequencyUnitsValue.AutoSize = true;
			mFrequencyUnitsValue.Location = new Point(208, 28);
			mFrequencyUnitsValue.Name = "mFrequencyUnitsValue";
			mFrequencyUnitsValue.Size = new Size(35, 13);
			mFrequencyUnitsValue.TabIndex = 9;
			mFrequencyUnitsValue.Text = "day(s)";
			// 
			// mStartTime
			// 
			mStartTime.Format = DateTimePickerFormat.Time;
			mStartTime.Location = new Point(388, 21);
			mStartTime.Name = "mStartTime";
			mStartTime.ShowUpDown = true;
			mStartTime.Size = new Size(168, 20);
			mStartTime.TabIndex = 7;
			// 
			// mStartDate
			// 
			mStartDate.Format = DateTimePickerFormat.Short;
			mStartDate.Location = new Point(214, 21);
			mStartDate.Name = "mStartDate";
			mStartDate.Size = new Size(168, 20);
			mStartDate.TabIndex = 6;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(155, 24);
			label1.Name = "label1";
			label1.Size = new Size(32, 13);
			label1.TabIndex = 5;
			label1.Text = "Start:";
			// 
			// mSettings
			// 
			mSettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mSettings.Controls.Add(mMonthly);
			mSettings.Controls.Add(mWeekly);
			mSettings.Controls.Add(mDaily);
			mSettings.Controls.Add(mOneTime);
			mSettings.Controls.Add(label5);
			mSettings.Controls.Add(mStartTime);
			mSettings.Controls.Add(radioButton7);
			mSettings.Controls.Add(mStartDate);
			mSettings.Controls.Add(radioButton3);
			mSettings.Controls.Add(label1);
			mSettings.Controls.Add(radioButton2);
			mSettings.Controls.Add(radioButton1);
			mSettings.Location = new Point(12, 12);
			mSettings.Name = "mSettings";
			mSettings.Size = new Size(574, 180);
			mSettings.TabIndex = 0;
			mSettings.TabStop = false;
			mSettings.Text = "Settings";
			// 
			// mMonthly
			// 
			mMonthly.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mMonthly.Controls.Add(mWeekOfMonth);
			mMonthly.Controls.Add(mDaysOfWeek);
			mMonthly.Controls.Add(mDaysOfMonth);
			mMonthly.Controls.Add(mMonths);
			mMonthly.Controls.Add(mMonthSpecificWeeks);
			mMonthly.Controls.Add(mMonthSpecificDays);
			mMonthly.Controls.Add(label10);
			mMonthly.Location = new Point(158, 47);
			mMonthly.Name = "mMonthly";
			mMonthly.Size = new Size(400, 120);
			mMonthly.TabIndex = 11;
			mMonthly.TabStop = false;
			// 
			// mWeekOfMonth
			// 
			mWeekOfMonth.DropDownStyle = ComboBoxStyle.DropDownList;
			mWeekOfMonth.FormattingEnabled = true;
			mWeekOfMonth.Location = new Point(99, 83);
			mWeekOfMonth.Name = "mWeekOfMonth";
			mWeekOfMonth.Size = new Size(117, 21);
			mWeekOfMonth.TabIndex = 5;
			// 
			// mDaysOfWeek
			// 
			mDaysOfWeek.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mDaysOfWeek.Columns = 1;
			mDaysOfWeek.Location = new Point(221, 83);
			mDaysOfWeek.MinimumSize = new Size(159, 20);
			mDaysOfWeek.Name = "mDaysOfWeek";
			mDaysOfWeek.Size = new Size(159, 20);
			mDaysOfWeek.TabIndex = 6;
			// 
			// mDaysOfMonth
			// 
			mDaysOfMonth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mDaysOfMonth.Columns = 1;
			mDaysOfMonth.Location = new Point(99, 54);
			mDaysOfMonth.MinimumSize = new Size(281, 20);
			mDaysOfMonth.Name = "mDaysOfMonth";
			mDaysOfMonth.Size = new Size(281, 20);
			mDaysOfMonth.TabIndex = 4;
			// 
			// mMonths
			// 
			mMonths.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mMonths.Columns = 1;
			mMonths.Location = new Point(99, 25);
			mMonths.MinimumSize = new Size(281, 20);
			mMonths.Name = "mMonths";
			mMonths.Size = new Size(281, 20);
			mMonths.TabIndex = 1;
			// 
			// mMonthSpecificWeeks
			// 
			mMonthSpecificWeeks.AutoSize = true;
			mMonthSpecificWeeks.Location = new Point(18, 85);
			mMonthSpecificWeeks.Name = "mMonthSpecificWeeks";
			mMonthSpecificWeeks.Size = new Size(42, 17);
			mMonthSpecificWeeks.TabIndex = 3;
			mMonthSpecificWeeks.Tag = "";
			mMonthSpecificWeeks.Text = "On:";
			mMonthSpecificWeeks.UseVisualStyleBackColor = true;
			// 
			// mMonthSpecificDays
			// 
			mMonthSpecificDays.AutoSize = true;
			mMonthSpecificDays.Checked = true;
			mMonthSpecificDays.Location = new Point(18, 56);
			mMonthSpecificDays.Name = "mMonthSpecificDays";
			mMonthSpecificDays.Size = new Size(52, 17);
			mMonthSpecificDays.TabIndex = 2;
			mMonthSpecificDays.TabStop = true;
			mMonthSpecificDays.Tag = "";
			mMonthSpecificDays.Text = "Days:";
			mMonthSpecificDays.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			label10.AutoSize = true;
			label10.Location = new Point(15, 28);
			label10.Name = "label10";
			label10.Size = new Size(45, 13);
			label10.TabIndex = 0;
			label10.Text = "Months:";
			// 
			// mWeekly
			// 
			mWeekly.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mWeekly.Controls.Add(mSaturday);
			mWeekly.Controls.Add(mFriday);
			mWeekly.Controls.Add(mThursday);
			mWeekly.Controls.Add(mWednesday);
			mWeekly.Controls.Add(mTuesday);
			mWeekly.Controls.Add(mMonday);
			mWeekly.Controls.Add(mSunday);
			mWeekly.Controls.Add(mRecurWeeks);
			mWeekly.Controls.Add(label2);
			mWeekly.Controls.Add(label9);
			mWeekly.Location = new Point(158, 47);
			mWeekly.Name = "mWeekly";
			mWeekly.Size = new Size(400, 120);
			mWeekly.TabIndex = 10;
			mWeekly.TabStop = false;
			// 
			// mSaturday
			// 
			mSaturday.AutoSize = true;
			mSaturday.Location = new Point(196, 86);
			mSaturday.Name = "mSaturday";
			mSaturday.Size = new Size(68, 17);
			mSaturday.TabIndex = 16;
			mSaturday.Text = "Saturday";
			mSaturday.UseVisualStyleBackColor = true;
			// 
			// mFriday
			// 
			mFriday.AutoSize = true;
			mFriday.Location = new Point(107, 86);
			mFriday.Name = "mFriday";
			mFriday.Size = new Size(54, 17);
			mFriday.TabIndex = 15;
			mFriday.Text = "Friday";
			mFriday.UseVisualStyleBackColor = true;
			// 
			// mThursday
			// 
			mThursday.AutoSize = true;
			mThursday.Location = new Point(18, 86);
			mThursday.Name = "mThursday";
			mThursday.Size = new Size(70, 17);
			mThursday.TabIndex = 14;
			mThursday.Text = "Thursday";
			mThursday.UseVisualStyleBackColor = true;
			// 
			// mWednesday
			// 
			mWednesday.AutoSize = true;
			mWednesday.Location = new Point(285, 59);
			mWednesday.Name = "mWednesday";
			mWednesday.Size = new Size(83, 17);
			mWednesday.TabIndex = 13;
			mWednesday.Text = "Wednesday";
			mWednesday.UseVisualStyleBackColor = true;
			// 
			// mTuesday
			// 
			mTuesday.AutoSize = true;
			mTuesday.Location = new Point(196, 59);
			mTuesday.Name = "mTuesday";
			mTuesday.Size = new Size(67, 17);
			mTuesday.TabIndex = 12;
			mTuesday.Text = "Tuesday";
			mTuesday.UseVisualStyleBackColor = true;
			// 
			// mMonday
			// 
			mMonday.AutoSize = true;
			mMonday.Location = new Point(107, 59);
			mMonday.Name = "mMonday";
			mMonday.Size = new Size(64, 17);
			mMonday.TabIndex = 11;
			mMonday.Text = "Monday";
			mMonday.UseVisualStyleBackColor = true;
			// 
			// mSunday
			// 
			mSunday.AutoSize = true;
			mSunday.Location = new Point(18, 59);
			mSunday.Name = "mSunday";
			mSunday.Size = new Size(62, 17);
			mSunday.TabIndex = 10;
			mSunday.Text = "Sunday";
			mSunday.UseVisualStyleBackColor = true;
			// 
			// mRecurWeeks
			// 
			mRecurWeeks.Location = new Point(132, 26);
			mRecurWeeks.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			mRecurWeeks.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			mRecurWeeks.Name = "mRecurWeeks";
			mRecurWeeks.Size = new Size(70, 20);
			mRecurWeeks.TabIndex = 8;
			mRecurWeeks.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(208, 28);
			label2.Name = "label2";
			label2.Size = new Size(62, 13);
			label2.TabIndex = 9;
			label2.Text = "week(s) on:";
			// 
			// label9
			// 
			label9.AutoSize = true;
			label9.Location = new Point(15, 28);
			label9.Name = "label9";
			label9.Size = new Size(68, 13);
			label9.TabIndex = 6;
			label9.Text = "Recur every:";
			// 
			// mDaily
			// 
			mDaily.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mDaily.Controls.Add(mRecurDays);
			mDaily.Controls.Add(mFrequencyUnitsValue);
			mDaily.Controls.Add(label4);
			mDaily.Location = new Point(158, 47);
			mDaily.Name = "mDaily";
			mDaily.Size = new Size(400, 120);
			mDaily.TabIndex = 9;
			mDaily.TabStop = false;
			// 
			// mOneTime
			// 
			mOneTime.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			mOneTime.Location = new Point(158, 47);
			mOneTime.Name = "mOneTime";
			mOneTime.Size = new Size(400, 120);
			mOneTime.TabIndex = 8;
			mOneTime.TabStop = false;
			// 
			// label5
			// 
			label5.BorderStyle = BorderStyle.Fixed3D;
			label5.Location = new Point(146, 18);
			label5.Name = "label5";
			label5.Size = new Size(3, 151);
			label5.TabIndex = 4;
			// 
			// radioButton7
			// 
			radioButton7.AutoSize = true;
			radioButton7.Location = new Point(15, 107);
			radioButton7.Name = "radioButton7";
			radioButton7.Size = new Size(62, 17);
			radioButton7.TabIndex = 3;
			radioButton7.Tag = "Months";
			radioButton7.Text = "Monthly";
			radioButton7.UseVisualStyleBackColor = true;
			// 
			// radioButton3
			// 
			radioButton3.AutoSize = true;
			radioButton3.Location = new Point(15, 79);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new Size(61, 17);
			radioButton3.TabIndex = 2;
			radioButton3.Tag = "Weeks";
			radioButton3.Text = "Weekly";
			radioButton3.UseVisualStyleBackColor = true;
			// 
			// radioButton2
			// 
			radioButton2.AutoSize = true;
			radioButton2.Location = new Point(15, 51);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new Size(48, 17);
			radioButton2.TabIndex = 1;
			radioButton2.Tag = "Days";
			radioButton2.Text = "Daily";
			radioButton2.UseVisualStyleBackColor = true;
			// 
			// radioButton1
			// 
			radioButton1.AutoSize = true;
			radioButton1.Checked = true;
			radioButton1.Location = new Point(15, 23);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new Size(67, 17);
			radioButton1.TabIndex = 0;
			radioButton1.TabStop = true;
			radioButton1.Tag = "Once";
			radioButton1.Text = "One time";
			radioButton1.UseVisualStyleBackColor = true;
			// 
			// mOk
			// 
			mOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			mOk.DialogResult = DialogResult.OK;
			mOk.Location = new Point(430, 354);
			mOk.Name = "mOk";
			mOk.Size = new Size(75, 23);
			mOk.TabIndex = 9;
			mOk.Text = "OK";
			mOk.UseVisualStyleBackColor = true;
			// 
			// mCancel
			// 
			mCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			mCancel.DialogResult = DialogResult.Cancel;
			mCancel.Location = new Point(511, 354);
			mCancel.Name = "mCancel";
			mCancel.Size = new Size(75, 23);
			mCancel.TabIndex = 10;
			mCancel.Text = "Cancel";
			mCancel.UseVisualStyleBackColor = true;
			// 
			// TriggerDialog
			// 
			AcceptButton = mOk;
			CancelButton = mCancel;
			ClientSize = new Size(598, 389);
			Controls.Add(mCancel);
			Controls.Add(mOk);
			Controls.Add(mAdvancedSettings);
			Controls.Add(mSettings);
			MinimizeBox = false;
			MinimumSize = new Size(614, 425);
			Name = "TriggerDialog";
			SizeGripStyle = SizeGripStyle.Show;
			Text = "New Trigger";
			mAdvancedSettings.ResumeLayout(false);
			mAdvancedSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(mRepeatDuration)).EndInit();
			((System.ComponentModel.ISupportInitialize)(mRepeatEvery)).EndInit();
			((System.ComponentModel.ISupportInitialize)(mRecurDays)).EndInit();
			mSettings.ResumeLayout(false);
			mSettings.PerformLayout();
			mMonthly.ResumeLayout(false);
			mMonthly.PerformLayout();
			mWeekly.ResumeLayout(false);
			mWeekly.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(mRecurWeeks)).EndInit();
			mDaily.ResumeLayout(false);
			mDaily.PerformLayout();
			ResumeLayout(false);

		}
		#endregion
	}
}
