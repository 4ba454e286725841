/*
 * Trigger value types: an abstract base holds the start time of day, the begin date and optional
 * end date, the repetition minutes and a disabled flag, and each subclass adds its own recurrence
 * fields, fixed at construction. Hour and minute are set only through the constructor, while
 * BeginDate, EndDate, the repetition values and Disabled can be changed afterwards. RunOnceTrigger
 * takes its start hour, minute and BeginDate from a single DateTime.
 */
using System;

namespace TELTATRO.TaskSchedulerKit
{
    /// <summary>
    /// A schedule that starts on BeginDate at StartHour:StartMinute. BeginDate keeps the time of
    /// day it is given; EndDate holds the date only.
    /// </summary>
    public abstract class StartableTrigger
    {
        /// <summary>
        /// Defaults to today's date at midnight, taken when the trigger is built.
        /// </summary>
        private DateTime mBeginDate = DateTime.Today;
        /// <summary>
        /// Stays default(DateTime) until EndDate is set; check HasEndDate before relying on it.
        /// </summary>
        private DateTime mEndDate;
        private bool mHasEndDate;
        private short mStartHour;
        private short mStartMinute;

        /// <summary>
        /// Subclasses pass the time of day; it cannot change later because StartHour and
        /// StartMinute have only getters.
        /// </summary>
        protected StartableTrigger(short hour, short minutes)
        {
            mStartHour = hour;
            mStartMinute = minutes;
        }

        public DateTime BeginDate
        {
            get { return mBeginDate; }
            set { mBeginDate = value; }
        }

        /// <summary>
        /// Setting it makes HasEndDate true.
        /// </summary>
        public DateTime EndDate
        {
            get { return mEndDate; }
            set
            {
                // Drops the time of day: a value at 15:20 is stored as the same day at 00:00.
                mEndDate = value.Date;
                // Nothing sets this back to false, so once an end date is set, the trigger keeps
                // one.
                mHasEndDate = true;
            }
        }

        public bool HasEndDate
        {
            get { return mHasEndDate; }
        }

        public short StartHour
        {
            get { return mStartHour; }
        }

        public short StartMinute
        {
            get { return mStartMinute; }
        }

        /// <summary>
        /// How long the trigger repeats after each start; 0 means no repetition.
        /// </summary>
        public int DurationMinutes { get; set; }

        /// <summary>
        /// The time between repetitions; 0 means no repetition.
        /// </summary>
        public int IntervalMinutes { get; set; }

        public bool Disabled { get; set; }
    }

    public class RunOnceTrigger : StartableTrigger
    {
        /// <summary>
        /// Hour and minute come from runTime, and BeginDate keeps runTime whole, including its
        /// time: a run time of 08:45 gives StartHour 8 and StartMinute 45.
        /// </summary>
        public RunOnceTrigger(DateTime runTime)
            : base((short)runTime.Hour, (short)runTime.Minute)
        {
            BeginDate = runTime;
        }
    }

    public class DailyTrigger : StartableTrigger
    {
        private short mDaysInterval;

        public DailyTrigger(short hour, short minutes, short daysInterval)
            : base(hour, minutes)
        {
            mDaysInterval = daysInterval;
        }

        public short DaysInterval
        {
            get { return mDaysInterval; }
        }
    }

    public class WeeklyTrigger : StartableTrigger
    {
        private DaysOfTheWeek mWeekDays;
        private short mWeeksInterval;

        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, short weeksInterval)
            : base(hour, minutes)
        {
            mWeekDays = daysOfTheWeek;
            mWeeksInterval = weeksInterval;
        }

        public DaysOfTheWeek WeekDays
        {
            get { return mWeekDays; }
        }

        public short WeeksInterval
        {
            get { return mWeeksInterval; }
        }
    }

    public class MonthlyTrigger : StartableTrigger
    {
        private int[] mDays;
        private MonthsOfTheYear mMonths;

        /// <summary>
        /// The array is kept by reference, not copied, so later changes by the caller show through
        /// Days.
        /// </summary>
        public MonthlyTrigger(short hour, short minutes, int[] daysOfMonth, MonthsOfTheYear months)
            : base(hour, minutes)
        {
            mDays = daysOfMonth;
            mMonths = months;
        }

        public int[] Days
        {
            get { return mDays; }
        }

        public MonthsOfTheYear Months
        {
            get { return mMonths; }
        }
    }

    public class MonthlyDOWTrigger : StartableTrigger
    {
        private DaysOfTheWeek mWeekDays;
        private WhichWeek mWhichWeeks;
        private MonthsOfTheYear mMonths;

        /// <summary>
        /// whichWeeks is a single WhichWeek value; weekdays and months are bit sets.
        /// </summary>
        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeeks, MonthsOfTheYear months)
            : base(hour, minutes)
        {
            mWeekDays = daysOfTheWeek;
            mWhichWeeks = whichWeeks;
            mMonths = months;
        }

        public DaysOfTheWeek WeekDays
        {
            get { return mWeekDays; }
        }

        public WhichWeek WhichWeeks
        {
            get { return mWhichWeeks; }
        }

        public MonthsOfTheYear Months
        {
            get { return mMonths; }
        }
    }
}
