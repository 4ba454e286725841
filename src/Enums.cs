/*
 * Enumerations that describe a trigger's recurrence: a frequency unit, bit sets of weekdays and
 * months, and a single week-of-month choice used by the trigger classes.
 */
using System;

namespace TELTATRO.TaskSchedulerKit
{
    /// <summary>
    /// How often a trigger fires. The dialogs' radio button Tags hold these names.
    /// </summary>
    public enum FrequencyUnits
    {
        Once,
        Minutes,
        Hours,
        Days,
        Weeks,
        Months
    }

    /// <summary>
    /// Each day is one bit, so days combine with OR: Monday | Friday is 0x22.
    /// </summary>
    [Flags]
    public enum DaysOfTheWeek
    {
        None = 0,
        Sunday = 0x1,
        Monday = 0x2,
        Tuesday = 0x4,
        Wednesday = 0x8,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40
    }

    [Flags]
    public enum MonthsOfTheYear
    {
        None = 0,
        January = 0x1,
        February = 0x2,
        March = 0x4,
        April = 0x8,
        May = 0x10,
        June = 0x20,
        July = 0x40,
        August = 0x80,
        September = 0x100,
        October = 0x200,
        November = 0x400,
        December = 0x800
    }

    /// <summary>
    /// A plain value, not bits: FirstWeek is 1 and the later members count up to LastWeek at 5.
    /// </summary>
    public enum WhichWeek
    {
        None = 0,
        FirstWeek = 1,
        SecondWeek,
        ThirdWeek,
        FourthWeek,
        LastWeek
    }
}
