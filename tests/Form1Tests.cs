/*
 * Drives Form1 through its public controls against day files in a data folder under the test base
 * directory. It checks chart series and axes, CSV output, and the splitting of raw.txt. Each test
 * starts with empty data and backup folders, writes records with Records, then calls Show to build
 * and show the form. It then changes controls; Raise calls protected On* handlers by reflection to
 * imitate scrolling and mouse clicks. xUnit makes a new instance per test, and Dispose closes the
 * form that test made.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using WattmeterGraph;
using Xunit;

namespace Wattmeter.Tests
{
    // Watt Monitor の各機能: Form1 を表示し、その部品を操作する
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Both this folder and its backup subfolder must already exist, because ClearData lists
        /// them with Directory.GetFiles, which throws on a missing directory.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        static readonly DateTime Nov17 = new DateTime(2026, 11, 17), Nov18 = new DateTime(2026, 11, 18);
        Form1 form;

        public Form1Tests()
        {
            ClearData();
        }

        /// <summary>
        /// Deletes files but keeps both folders. DataReaderTests calls it too, so every test starts
        /// from an empty data set.
        /// </summary>
        internal static void ClearData()
        {
            foreach (string f in Directory.GetFiles(Data).Concat(Directory.GetFiles(Path.Combine(Data, "backup"))))
                File.Delete(f);
        }

        public void Dispose()
        {
            form?.Dispose();
        }

        // 日ファイルに "seq,ch1,ch2,yyyy/MM/dd HH:mm:ss" を2秒ごとに書き足す
        internal static void Records(DateTime from, int count, int ch1, int ch2)
        {
            using (var w = new StreamWriter(Path.Combine(Data, from.ToString("yyyyMMdd") + ".txt"), true))
                for (int i = 0; i < count; i++)
                    w.WriteLine($"{i},{ch1},{ch2},{from.AddSeconds(2 * i):yyyy/MM/dd HH:mm:ss}");
        }

        /// <summary>
        /// The date is set before Show so the first drawing uses it. DoEvents lets queued window
        /// messages run before the test asserts on the form.
        /// </summary>
        void Show(DateTime? date = null)
        {
            form = new Form1();
            if (date != null)
                form.MonthCalendar1.SetDate(date.Value);
            form.Show();
            Application.DoEvents();
        }

        Series Series(int i) => form.Chart1.Series[i];
        Axis AxisX => form.Chart1.ChartAreas["ChartArea1"].AxisX;
        /// <summary>
        /// Returns the first point with a value above zero, so points with value zero are passed
        /// over.
        /// </summary>
        DataPoint FirstData(int series) => Series(series).Points.First(p => p.YValues[0] > 0);

        /// <summary>
        /// Looks up the non-public instance method whose one parameter is exactly e's type, so
        /// OnScroll takes EventArgs and OnMouseDown takes MouseEventArgs. It calls the method as
        /// user input would.
        /// </summary>
        static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        [Fact]
        public void Start_shows_day_of_calendar_stacked_in_5_minute_averages()
        {
            // 150 records 2 s apart span 10:00:00–10:04:58, all within one 5-minute interval.
            Records(DateTime.Today.AddHours(10), 150, 100, 50);
            Show();

            Assert.True(form.RadioButton_day.Checked);
            Assert.Equal(24, AxisX.Maximum);
            Assert.Equal(SeriesChartType.StackedArea, Series(0).ChartType);
            Assert.Equal(SeriesChartType.StackedArea, Series(1).ChartType);
            // 10:00-10:05 の平均を区間の中央に
            Assert.Equal(121, Series(0).Points.Count);
            Assert.Equal(36150 / 86399.0 * 24, Series(0).Points.Last().XValue, 6);
            Assert.Equal(100, Series(0).Points.Last().YValues[0]);
            Assert.Equal(50, Series(1).Points.Last().YValues[0]);
        }

        [Fact]
        public void Each_period_view_averages_over_its_interval_on_its_axis()
        {
            // 30 records 2 s apart cover 12:00:00–12:00:58 of Nov18.
            Records(Nov18.AddHours(12), 30, 200, 100);
            Show(Nov18);

            form.RadioButton_year.Checked = true;
            Assert.Equal(12, AxisX.Maximum);
            // Nov18 is day index 321 of the year, counting from 0. Its 2-day interval is 320–322,
            // with middle 321, scaled by 364 to 12, about 10.58.
            Assert.Equal(321 / 364.0 * 12, FirstData(0).XValue, 4);   // 2日ごと

            form.RadioButton_month.Checked = true;
            Assert.Equal(30, AxisX.Maximum);
            Assert.Equal(SeriesChartType.StackedColumn, Series(0).ChartType);
            // Nov18 is day index 17 of the month, and the point sits in the middle of that day.
            Assert.Equal(17.5, FirstData(0).XValue, 3);               // 1日ごと

            form.RadioButton_week.Checked = true;
            Assert.Equal(7, AxisX.Maximum);
            // The week starts on Sunday, so 84.5 h is 3 days plus 12 h plus half of the 12:00
            // hour.
            Assert.Equal(84.5 / 24, FirstData(0).XValue, 3);          // 1時間ごと、日曜から

            form.RadioButton_hour.Checked = true;
            Assert.Equal(60, AxisX.Maximum);
            // The records span 0–58 s, filling three 20-second intervals with middles at 10, 30
            // and 50 s. Each is scaled by 3599 s to 60 minutes, and only these three points are
            // present.
            Assert.Equal(new[] { 10, 30, 50 }.Select(s => Math.Round(s / 3599.0 * 60, 6)),
                Series(0).Points.Select(p => Math.Round(p.XValue, 6)));   // 20秒ごと
            Assert.All(Series(1).Points, p => Assert.Equal(100, p.YValues[0]));
        }

        [Fact]
        public void Update_splits_raw_into_day_files_backs_it_up_and_redraws()
        {
            // The input holds a header line, a record with an extra field and an unpadded hour, a
            // record on each side of midnight, and a closing marker line.
            File.WriteAllLines(Path.Combine(Data, "raw.txt"), new[] {
                "@seq=10 9",
                "10,100,10,2026/11/17 9:00:00,SYNC",
                "11,100,10,2026/11/17 23:59:58",
                "12,300,30,2026/11/18 00:00:00",
                "@************************************************" });
            Show(Nov18);

            form.Button_update.PerformClick();

            // Records are split by their date, cut to four fields with the hour zero-padded. The
            // header and marker lines are left out.
            Assert.Equal(new[] { "10,100,10,2026/11/17 09:00:00", "11,100,10,2026/11/17 23:59:58" },
                File.ReadAllLines(Path.Combine(Data, "20261117.txt")));
            Assert.Equal(new[] { "12,300,30,2026/11/18 00:00:00" }, File.ReadAllLines(Path.Combine(Data, "20261118.txt")));
            Assert.False(File.Exists(Path.Combine(Data, "raw.txt")));
            // The backup copy keeps all 5 lines, including header and marker.
            Assert.Equal(5, File.ReadAllLines(Directory.GetFiles(Path.Combine(Data, "backup"), "raw*.txt").Single()).Length);
            // The chart is redrawn for Nov18 and shows the record from the newly written file.
            Assert.Equal(300, FirstData(0).YValues[0]);
        }

        [Fact]
        public void Csv_writes_min_avg_max_for_each_day_and_each_hour()
        {
            // Two records 2 s apart at 10:00 give min 100, avg 200, max 300; their sums 110 and
            // 330 average 220. On Nov18 the 9:00 and 11:00 records fall in different hours, so
            // each hour row has one value, while the day row averages them to 60.
            Records(Nov17.AddHours(10), 1, 100, 10);
            Records(Nov17.AddHours(10).AddSeconds(2), 1, 300, 30);
            Records(Nov18.AddHours(9), 1, 50, 5);
            Records(Nov18.AddHours(11), 1, 70, 7);
            Show(Nov18);

            form.Button_csv.PerformClick();

            const string head = ",min(CH1),avg(CH1),max(CH1),min(CH2),avg(CH2),max(CH2),min(CH1+CH2),avg(CH1+CH2),max(CH1+CH2)";
            Assert.Equal(new[] { head, "2026/11/17,100,200,300,10,20,30,110,220,330", "2026/11/18,50,60,70,5,6,7,55,66,77" },
                File.ReadAllLines(Path.Combine(Data, "agv_date.csv")));
            // Hours with no records get no row, so Nov18 has no 10:00 line.
            Assert.Equal(new[] { head, "2026/11/17 10:00:00,100,200,300,10,20,30,110,220,330",
                    "2026/11/18 09:00:00,50,50,50,5,5,5,55,55,55", "2026/11/18 11:00:00,70,70,70,7,7,7,77,77,77" },
                File.ReadAllLines(Path.Combine(Data, "agv_hour.csv")));
        }

        [Fact]
        public void Compare_draws_second_date_beside_first_with_sum_or_chosen_channels()
        {
            Records(Nov17.AddHours(12), 1, 100, 10);
            Records(Nov18.AddHours(12), 1, 300, 30);
            Show(Nov17);

            // Series 0 and 1 show the first date and series 2 and 3 the second. With CH1+CH2
            // checked, the sums 110 and 330 appear in series 0 and 2.
            form.CheckBox_compare.Checked = true;
            form.MonthCalendar2.SetDate(Nov18);
            Assert.True(form.MonthCalendar2.Visible);
            Assert.Equal(SeriesChartType.Line, Series(0).ChartType);
            Assert.Equal(110, FirstData(0).YValues[0]);     // CH1+CH2
            Assert.Equal(330, FirstData(2).YValues[0]);

            form.CheckBox_ch_add.Checked = false;
            Assert.Equal(new double[] { 100, 10, 300, 30 }, Enumerable.Range(0, 4).Select(i => FirstData(i).YValues[0]));

            // Turning CH1 off empties both CH1 series, leaving series 3 (CH2 of the second date)
            // at 30.
            form.CheckBox_cmp_CH1.Checked = false;
            Assert.Empty(Series(0).Points);
            Assert.Empty(Series(2).Points);
            Assert.Equal(30, FirstData(3).YValues[0]);
        }

        [Fact]
        public void Swap_exchanges_channels_and_colours()
        {
            Records(Nov17.AddHours(12), 1, 100, 10);
            Show(Nov17);

            // Swapping moves CH2's 10 into series 0 and CH1's 100 into series 1. It also gives
            // series 0 and the first panel the colour DodgerBlue.
            form.CheckBox_swap.Checked = true;

            Assert.Equal(10, FirstData(0).YValues[0]);
            Assert.Equal(100, FirstData(1).YValues[0]);
            Assert.Equal(System.Drawing.Color.DodgerBlue, Series(0).Color);
            Assert.Equal(System.Drawing.Color.DodgerBlue, form.SplitContainer1.Panel1.BackColor);
        }

        [Fact]
        public void Fixed_vertical_axis_keeps_its_top_until_released()
        {
            Records(Nov17.AddHours(12), 1, 100, 10);
            Records(Nov18.AddHours(12), 1, 300, 30);
            Show(Nov17);
            Axis y = form.Chart1.ChartAreas[0].AxisY;
            double top = y.Maximum;
            // The automatic top lies above the stacked total of 110 for the first date.
            Assert.InRange(top, 110, 200);

            // With the axis fixed, moving to Nov18, whose total is 330, must not change the top.
            // Releasing it recomputes the top above 330.
            form.CheckBox_fixedY.Checked = true;
            form.MonthCalendar1.SetDate(Nov18);
            Assert.Equal(top, y.Maximum);

            form.CheckBox_fixedY.Checked = false;
            Assert.InRange(y.Maximum, 330, 500);
        }

        [Fact]
        public void Peaks_mark_each_run_above_the_current_longer_than_the_time()
        {
            // The first run is 60 records of 1500+600 = 2100 W over 12:00:00–12:01:58, ended by a
            // 100 W record at 12:02:00. The second run at 13:00 lasts only 20 s.
            Records(Nov17.AddHours(12), 60, 1500, 600);          // 2分 2100W
            Records(Nov17.AddHours(12).AddMinutes(2), 1, 100, 0);
            Records(Nov17.AddHours(13), 10, 1500, 600);          // 20秒
            Records(Nov17.AddHours(13).AddSeconds(20), 1, 100, 0);
            Show(Nov17);

            // The scroll handlers move 17 to 20 and 65 to 70. The label shows the limit as 20 A
            // and 70 s.
            form.TrackBar_amp.Value = 17;
            Raise(form.TrackBar_amp, "OnScroll", EventArgs.Empty);
            form.TrackBar_time.Value = 65;
            Raise(form.TrackBar_time, "OnScroll", EventArgs.Empty);
            Assert.Equal(20, form.TrackBar_amp.Value);
            Assert.Equal(70, form.TrackBar_time.Value);
            Assert.Equal("20A  1分10秒", form.Label_limit.Text);

            // Only the 2-minute run is longer than 70 s. Its single peak point is placed at
            // 12:02:00 (12·3600+120 s) on the 24-hour axis with value 2100 W.
            form.Button_peak.PerformClick();

            DataPoint peak = Series(4).Points.Single();
            Assert.Equal((12 * 3600 + 120) / 86399.0 * 24, peak.XValue, 6);
            Assert.Equal(2100, peak.YValues[0]);
            Assert.Equal("2.0", peak.Label);
            Assert.Equal("ピーク数:1", form.Label_peakcount.Text);
        }

        [Fact]
        public void Click_on_chart_drills_from_month_and_week_to_day_to_hour_and_back()
        {
            Show(Nov17);
            // Turns a fraction of the plot width into a pixel x, the way the stub lays out areas.
            // The area starts at Position.X percent of the chart width, and the plot starts
            // InnerPlotPosition.X percent into the area's width. The y of 100 stays fixed.
            void Click(double fraction)
            {
                ChartArea area = form.Chart1.ChartAreas["ChartArea1"];
                double width = form.Chart1.Size.Width * area.Position.Width / 100;
                double x = form.Chart1.Size.Width * area.Position.X / 100 + width * (area.InnerPlotPosition.X + area.InnerPlotPosition.Width * fraction) / 100;
                Raise(form.Chart1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)x, 100, 0));
            }

            form.RadioButton_month.Checked = true;
            // In the month view, 17.5/30 hits day index 17, so the click opens the day view for
            // Nov18. In the day view, 9.5/24 hits hour 9, which opens the hour view with "09". A
            // click in the hour view goes back to the day.
            Click(17.5 / 30);
            Assert.True(form.RadioButton_day.Checked);
            Assert.Equal(Nov18, form.MonthCalendar1.SelectionStart);

            Click(9.5 / 24);
            Assert.True(form.RadioButton_hour.Checked);
            Assert.Equal("09", form.TextBox_hour.Text);

            Click(0.5);
            Assert.True(form.RadioButton_day.Checked);

            form.RadioButton_week.Checked = true;
            // 5.5/7 hits the sixth day from Sunday, giving the date in the assertion.
            Click(5.5 / 7);
            Assert.True(form.RadioButton_day.Checked);
            Assert.Equal(new DateTime(2026, 11, 20), form.MonthCalendar1.SelectionStart);
        }
    }
}
