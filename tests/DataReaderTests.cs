/*
 * Checks data_reader against day files that Form1Tests.Records writes into the shared data folder.
 * The tests cover reading several days in date order, passing over a missing day and an empty day,
 * filtering by hour, and push_back. They also check the empty record that read returns once the
 * input runs out.
 */
using System;
using WattmeterGraph;
using Xunit;

namespace Wattmeter.Tests
{
    // data_reader: 期間内の日ファイルを日付順に読む
    public class DataReaderTests
    {
        static readonly DateTime Nov16 = new DateTime(2026, 11, 16);

        /// <summary>
        /// The later day's file is written first, so getting "1", "2", "3" in that order shows the
        /// reader sorts by date, not by the order the files were made. The first day gets an 11:00
        /// and a 12:00 record, which the hour-filter test relies on.
        /// </summary>
        public DataReaderTests()
        {
            Form1Tests.ClearData();
            Form1Tests.Records(Nov16.AddDays(2).AddHours(12), 1, 3, 0);
            Form1Tests.Records(Nov16.AddHours(11), 1, 1, 0);
            Form1Tests.Records(Nov16.AddHours(12), 1, 2, 0);
        }

        [Fact]
        public void Reads_day_files_in_date_order_then_empty_record()
        {
            var reader = new data_reader();
            Assert.Equal(2, reader.open(Nov16, Nov16.AddDays(2), ""));   // 17日のファイルは無い
            Assert.Equal("1", reader.read()[1]);
            Assert.Equal("2", reader.read()[1]);
            Assert.Equal("3", reader.read()[1]);
            // Past the last record, read gives four empty strings rather than null.
            Assert.Equal(new[] { "", "", "", "" }, reader.read());
        }

        [Fact]
        public void Empty_day_file_is_passed_over()
        {
            // A count of 0 still creates an empty file for the middle day, so open now counts 3
            // files. The third read still reaches "3".
            Form1Tests.Records(Nov16.AddDays(1), 0, 0, 0);
            var reader = new data_reader();
            Assert.Equal(3, reader.open(Nov16, Nov16.AddDays(2), ""));
            reader.read();
            reader.read();
            Assert.Equal("3", reader.read()[1]);
        }

        [Fact]
        public void Hour_filter_skips_other_hours_and_push_back_returns_record_again()
        {
            var reader = new data_reader();
            // With "12", the 11:00 record "1" is skipped and only records from hour 12 are
            // returned.
            reader.open(Nov16, Nov16.AddDays(2), "12");
            Assert.Equal("2", reader.read()[1]);
            reader.push_back();
            Assert.Equal("2", reader.read()[1]);
            Assert.Equal("3", reader.read()[1]);
            Assert.Equal("", reader.read()[0]);
        }
    }
}
