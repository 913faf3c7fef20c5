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
        public void SetDateTime(Calendar newDateTime) { }
        /// <summary>
        /// Set the current datetime to a new datetime.
        /// </summary>
        /// <param name="minute">New minute.</param>
        /// <param name="hour">New hour.</param>
        /// <param name="day">New day.</param>
        /// <param name="year">New year.</param>
        public void SetDateTime(int minute, int hour, int day, int year) { }

        /// <summary>
        /// Responds to real world hours.
        /// </summary>
        public void HourlyUpdate() { }
        /// <summary>
        /// Responds to real world days.
        /// </summary>
        public void DailyUpdate() { }
        /// <summary>
        /// Responds to real world years.
        /// </summary>
        public void YearlyUpdate() { }
    }
}
