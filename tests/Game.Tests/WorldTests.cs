/*
 * Tests a calendar and a loading plate, each on a bare game object. The calendar cases map a day
 * of the year to a month and day and roll dates across boundaries; the plate case checks which
 * groups become active.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace BrireLor.Tests
{
    public class CalendarTests : SceneTest
    {
        [Fact]
        public void DayOfYearSetsMonthDayAndWeekDayAndCopies()
        {
            var calendar = new GameObject().AddComponent<Calendar>();
            // Day 60 of the leap year 2024 is expected to be the 29th of month 2, and the second
            // calendar copies every field.
            calendar.SetDateTime(30, 23, 60, 2024);
            var copy = new GameObject().AddComponent<Calendar>();
            copy.SetDateTime(calendar);

            Assert.Equal((30, 23, 29, 2, 2024, 4), (copy.Minute, copy.Hour, copy.Day, copy.Month, copy.Year, copy.WeekDay));
        }

        [Fact]
        public void UpdatesRollHoursIntoDaysMonthsAndYears()
        {
            var calendar = new GameObject().AddComponent<Calendar>();
            // Hour 23 of day 365 in 2023 is the year's last hour, so one hourly update wraps to
            // hour 0, day 1, month 1 of 2024.
            calendar.SetDateTime(15, 23, 365, 2023);

            calendar.HourlyUpdate();
            Assert.Equal((0, 1, 1, 2024, 1), (calendar.Hour, calendar.Day, calendar.Month, calendar.Year, calendar.WeekDay));
            calendar.SetDateTime(0, 0, 59, 2023);
            calendar.DailyUpdate();
            Assert.Equal((1, 3, 3), (calendar.Day, calendar.Month, calendar.WeekDay));
            calendar.YearlyUpdate();
            Assert.Equal((1, 3, 2024, 5), (calendar.Day, calendar.Month, calendar.Year, calendar.WeekDay));
        }
    }

    public class LoadingPlateTests : SceneTest
    {
        [Fact]
        public void GroupsAtOrBelowTheScoreLoadAndTheRestUnload()
        {
            var plate = new GameObject().AddComponent<LoadingPlate>();
            var groups = new[] { "InteriorObjects", "InteriorArchitecture", "PhysicsObjects", "AnimatedObjects", "StaticObjects", "DetailArchitecture", "ExteriorArchitecture", "StructuralArchitecture", "FoundationalArchitecture" };
            foreach (var group in groups)
            {
                // GetField returns null for a name LoadingPlate lacks, so these strings must match
                // its public fields or the test throws here.
                typeof(LoadingPlate).GetField(group).SetValue(plate, new[] { new GameObject(group) });
            }

            // With a score of 5, the first four groups in this order are expected to be inactive
            // and the last five active.
            plate.ReceiveUpdatedLoadScore(5);

            Assert.Equal(5, plate.LoadScore);
            Assert.Equal(new[] { false, false, false, false, true, true, true, true, true },
                groups.Select(group => ((GameObject[])typeof(LoadingPlate).GetField(group).GetValue(plate))[0].activeSelf));
        }
    }
}
