using System;
using UnityEngine;

namespace BrireLor
{
    /// <summary>  
    /// Keeps track of global datetime information for lifeform expirations.
    /// </summary>
    public class Calendar : MonoBehaviour
    {
        /// <summary>
        /// Current minute.
        /// </summary>
        public int Minute;
        /// <summary>
        /// Current hour.
        /// </summary>
        public int Hour;
        /// <summary>
        /// Current day.
        /// </summary>
        public int Day;
        /// <summary>
        /// Current weekday.
        /// </summary>
        public int WeekDay;
        /// <summary>
        /// Current month.
        /// </summary>
        public int Month;
        /// <summary>
        /// Current year.
        /// </summary>
        public int Year;

        /// <summary>
        /// Set the current datetime to the models datatime.
        /// </summary>
        /// <param name="newDateTime">Origin DateTime object to take the value from.</param>
        public void SetDateTime(Calendar newDateTime)
        {
            Minute = newDateTime.Minute;
            Hour = newDateTime.Hour;
            Day = newDateTime.Day;
            WeekDay = newDateTime.WeekDay;
            Month = newDateTime.Month;
            Year = newDateTime.Year;
        }
        /// <summary>
        /// Set the current datetime to a new datetime.
        /// </summary>
        /// <param name="minute">New minute.</param>
        /// <param name="hour">New hour.</param>
        /// <param name="day">New day.</param>
        /// <param name="year">New year.</param>
        public void SetDateTime(int minute, int hour, int day, int year)
        {
            SetDateTime(new DateTime(year, 1, 1, hour, minute, 0).AddDays(day - 1));
        }

        /// <summary>
        /// Responds to real world hours.
        /// </summary>
        public void HourlyUpdate()
        {
            SetDateTime(CurrentDateTime().AddHours(1));
        }
        /// <summary>
        /// Responds to real world days.
        /// </summary>
        public void DailyUpdate()
        {
            SetDateTime(CurrentDateTime().AddDays(1));
        }
        /// <summary>
        /// Responds to real world years.
        /// </summary>
        public void YearlyUpdate()
        {
            SetDateTime(CurrentDateTime().AddYears(1));
        }

        private DateTime CurrentDateTime()
        {
            return new DateTime(Year, Month, Day, Hour, Minute, 0);
        }

        private void SetDateTime(DateTime dateTime)
        {
            Minute = dateTime.Minute;
            Hour = dateTime.Hour;
            Day = dateTime.Day;
            WeekDay = (int)dateTime.DayOfWeek;
            Month = dateTime.Month;
            Year = dateTime.Year;
        }
    }
}
