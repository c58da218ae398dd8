/*
 * xUnit tests that build the HijriConvertor form, type a Gregorian day, month and year into its
 * dd, mm and yy boxes, trigger conversion and read the Hijri date back from lbhijridate. The
 * shared Convert helper fires conversion through either the Go button or an Enter key-up. One test
 * skips the form and checks the grid returned by mdate.getHijriCalendar.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HijriConvertor.Tests
{
    // Drives the form as Main creates it; needs a display (xvfb-run where there is none).
    public class HijriConvertorTests
    {
        /// <summary>
        /// OnKeyUp is protected, so reflection raises the Enter key-up on the year box. The test
        /// therefore relies on the form handling KeyUp on yy.
        /// </summary>
        static string Convert(HijriConvertor form, string d, string m, string y, bool enter)
        {
            form.Controls["dd"].Text = d;
            form.Controls["mm"].Text = m;
            form.Controls["yy"].Text = y;
            if (enter)
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form.Controls["yy"], new object[] { new KeyEventArgs(Keys.Return) });
            else
                ((Button)form.Controls["btnGO"]).PerformClick();
            return form.Controls["lbhijridate"].Text;
        }

        [Fact]
        public void StartsWithTodaysDate()
        {
            DateTime now = DateTime.Now;
            using (var form = new HijriConvertor())
            {
                Assert.Equal("HijriConvertor", form.Text);
                Assert.Equal(now.Day.ToString(), form.Controls["dd"].Text);
                Assert.Equal(now.Month.ToString(), form.Controls["mm"].Text);
                Assert.Equal(now.Year.ToString(), form.Controls["yy"].Text);
            }
        }

        [Fact]
        public void GoConvertsAndBlanksOnBadInput()
        {
            using (var form = new HijriConvertor())
            {
                // PerformClick only raises Click on a selectable button, and selectability needs
                // the form to be visible.
                form.Show();
                Assert.Equal("5 Rajab al-Asab 1448", Convert(form, "13", "12", "2026", false));
                Assert.Equal("25 Shere Ramazan 1420", Convert(form, "1", "1", "2000", false));
                // An empty day must leave the label blank rather than throw.
                Assert.Equal("", Convert(form, "", "1", "2000", false));
            }
        }

        [Fact]
        public void EnterConvertsAcrossTheGregorianSwitch()
        {
            using (var form = new HijriConvertor())
            {
                form.Show();
                // 4 and 15 October 1582 were consecutive days at the Julian to Gregorian switch,
                // so their Hijri dates must also be consecutive.
                Assert.Equal("17 Shere Ramazan 990", Convert(form, "4", "10", "1582", true));
                Assert.Equal("18 Shere Ramazan 990", Convert(form, "15", "10", "1582", true));
            }
        }

        [Fact]
        public void YearEndsFollowLeapYears()
        {
            using (var form = new HijriConvertor())
            {
                form.Show();
                // Hijri year 1445 ends on day 30 and 1446 on day 29, so 26 June 2025 opens 1447.
                Assert.Equal("30 Zilhijjah al-Haraam 1445", Convert(form, "6", "7", "2024", false));
                Assert.Equal("29 Zilhijjah al-Haraam 1446", Convert(form, "25", "6", "2025", false));
                Assert.Equal("1 Moharaam al-Haraam 1447", Convert(form, "26", "6", "2025", false));
            }
        }

        [Fact]
        public void CalendarLaysOutAMonthOfAYearEndingACycle()
        {
            // 1 January 2019 is 24 Rabi al-Akhar 1440, and 1440 closes a 30-year cycle.
            string[,] cal = new mdate(1, 1, 2019).getHijriCalendar();
            // Pins the cells holding day 1 and day 29, so any change in the grid's indexing or
            // start position fails here.
            Assert.Equal("1", cal[1, 1]);
            Assert.Equal("29", cal[5, 1]);
        }
    }
}
