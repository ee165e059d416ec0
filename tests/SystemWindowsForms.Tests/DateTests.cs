/*
 * Checks that DateTimePicker and MonthCalendar reject dates outside their limits, move a value
 * when a limit passes it, and raise ValueChanged and DateChanged both for property sets and for
 * queued input. Events are collected as formatted strings and compared as one list after the loop
 * is pumped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class DateTests
    {
        [Fact]
        public void PickerAndCalendarKeepDatesWithinTheirLimits()
        {
            var form = new Form();
            var picker = new DateTimePicker();
            var calendar = new MonthCalendar();
            form.Controls.Add(picker);
            form.Controls.Add(calendar);
            var seen = new List<string>();
            picker.ValueChanged += (s, e) => seen.Add("value " + picker.Value.ToString("yyyy-MM-dd HH:mm"));
            calendar.DateChanged += (s, e) => seen.Add("dates " + e.Start.ToString("MM-dd") + " " + e.End.ToString("MM-dd"));

            Assert.Equal(DateTime.Today, calendar.TodayDate);
            Assert.Equal(new DateTime(1753, 1, 1), picker.MinDate);
            picker.Value = new DateTime(2024, 2, 28, 9, 30, 0);
            // Raising MinDate above the current value of 2024-02-28 09:30 moves the value to
            // 2024-03-01 00:00, which is the second entry in the expected list.
            picker.MinDate = new DateTime(2024, 3, 1);
            // Unlike a moving limit, a direct value below MinDate throws instead of being clamped.
            Assert.Throws<ArgumentException>(() => picker.Value = new DateTime(2024, 2, 1));
            // A MaxDate earlier than MinDate is rejected.
            Assert.Throws<ArgumentException>(() => picker.MaxDate = new DateTime(2024, 1, 1));
            picker.Format = DateTimePickerFormat.Custom;
            picker.CustomFormat = "dd.MM";
            Assert.Equal(DateTimePickerFormat.Custom, picker.Format);
            Assert.Equal("dd.MM", picker.CustomFormat);

            // Setting only SelectionStart keeps the old end, today, so the first DateChanged entry
            // pairs 02-10 with today's date.
            calendar.SelectionStart = new DateTime(2024, 2, 10);
            calendar.SelectionEnd = new DateTime(2024, 2, 12);
            calendar.BoldedDates = new[] { new DateTime(2024, 2, 14) };
            // Read before the queued input; for February 2024 the range runs from 02-01 to 02-29
            // because 2024 is a leap year.
            SelectionRange shown = calendar.GetDisplayRange(true);
            // The date is passed as a whole number of days since 1601-01-01; the expected list
            // shows it arriving as a one-day selection, 02-20 to 02-20.
            User.Do(calendar, 0x800C, (int)(new DateTime(2024, 2, 20) - new DateTime(1601, 1, 1)).TotalDays);
            User.Do(picker, 0x800B, (int)(new DateTime(2024, 3, 5) - new DateTime(1601, 1, 1)).TotalDays);
            Application.DoEvents();

            Assert.Equal(new[] { new DateTime(2024, 2, 1), new DateTime(2024, 2, 29) }, new[] { shown.Start, shown.End });
            Assert.Equal(new[] { new DateTime(2024, 2, 14) }, calendar.BoldedDates);
            Assert.Equal(new[] { "value 2024-02-28 09:30", "value 2024-03-01 00:00", "dates 02-10 " + DateTime.Today.ToString("MM-dd"),
                "dates 02-10 02-12", "dates 02-20 02-20", "value 2024-03-05 00:00" }, seen);
            form.Dispose();
        }
    }
}
