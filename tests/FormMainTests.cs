/*
 * Drives Form_main without a serial port by reaching its private members through reflection. The
 * first test sets the fields as though logging had opened raw.txt and written one record, then
 * calls OnFormClosing. It checks that raw.txt ends with the marker line and that the next
 * Form_main reads the last sequence number and time from wattmeter.ini. The second test checks the
 * values get_ini gives when wattmeter.ini is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using wattmeter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wattmeter.Tests
{
    // Wmon のシリアルポートを使わない規則: 終了時の raw.txt と wattmeter.ini
    public class FormMainTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Raw = Path.Combine(Dir, "data", "raw.txt");
        static readonly string Ini = Path.Combine(Dir, "wattmeter.ini");

        static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>
        /// The field is always looked up on Form_main, whatever o's type.
        /// </summary>
        static void Set(object o, string name, object value) =>
            typeof(Form_main).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);

        [Fact]
        public void Closing_after_logging_marks_raw_and_saves_last_record_for_next_start()
        {
            File.Delete(Raw);
            File.Delete(Ini);
            using (var form = new Form_main())
            {
                // wattmeter_activate が開いた raw.txt に1レコード記録した状態
                var file = new StreamWriter(Raw, true);
                file.WriteLine("1234,300,200,2026/12/14 10:00:02");
                Set(form, "file", file);
                Set(form, "file_opened", true);
                Set(form, "last_seq_no_current", 1234L);
                Set(form, "last_seq_datetime", new DateTime(2026, 12, 14, 10, 0, 2));

                Call(form, "OnFormClosing", new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            Assert.Equal(new[] { "1234,300,200,2026/12/14 10:00:02", "@************************************************" },
                File.ReadAllLines(Raw));

            using (var next = new Form_main())
            {
                Assert.Equal("1234", Call(next, "get_ini", "LAST_SEQ_NO"));
                Assert.Equal("2026/12/14 10:00:02", Call(next, "get_ini", "LAST_SEQ_TIME"));
            }
        }

        [Fact]
        public void Without_ini_first_record_is_one_at_present_time()
        {
            File.Delete(Ini);
            using (var form = new Form_main())
            {
                // With no ini, get_ini gives sequence number "1" and a time within a minute of
                // now.
                Assert.Equal("1", Call(form, "get_ini", "LAST_SEQ_NO"));
                var time = DateTime.Parse((string)Call(form, "get_ini", "LAST_SEQ_TIME"));
                Assert.InRange(DateTime.Now - time, TimeSpan.Zero, TimeSpan.FromMinutes(1));
            }
        }
    }
}
