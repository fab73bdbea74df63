/*
 * Streams comma-separated rows from per-day files in a data folder over a date range: open gathers
 * the existing files and opens the first, read walks them in order and can keep only rows of a
 * given hour, and push_back makes the next read return the last row again.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.VisualBasic.FileIO;
using Microsoft.VisualBasic;

namespace WattmeterGraph
{
    public class data_reader
    {
        string data_path;
        List<string> file_list;
        TextFieldParser fd;
        int file_index;

        bool hour_display;
        string hour_value;
        /// <summary>
        /// When true, read hands back buf unchanged instead of parsing a new row.
        /// </summary>
        bool buf_full;
        string[] buf;

        public data_reader()
        {
            data_path = AppDomain.CurrentDomain.BaseDirectory + "\\data\\";
            file_list = new List<string>();
            hour_display = false;
            buf_full = false;
        }

        public void push_back() {
            buf_full = true;
        }

        public int open(DateTime from_date, DateTime to_date, string hour_string)
        {
            DateTime file_date;
            TimeSpan one_day = new TimeSpan(1, 0, 0, 0);
            string path;

            if (!string.IsNullOrEmpty(hour_string)) {
                hour_value = hour_string;
                hour_display = true;
            }
            int file_num = 0;

            file_date = from_date;
            // Days with no file are skipped, so the return value counts only files found; for
            // example, a three-day range with one missing file gives 2.
            while (file_date <= to_date)
            {
                path = data_path + file_date.ToString("yyyyMMdd") + ".txt";
                file_date += one_day;
                if (File.Exists(path))
                {
                    file_list.Add(path);
                    file_num += 1;
                }
            }
            // 4桁の年月日なので文字列でソートすればリスト上で昇順になる
            file_list.Sort();

            if (file_num > 0)
            {
                fd = My.MyProject.Computer.FileSystem.OpenTextFieldParser(file_list[0], ",");
                file_index = 1;
            }
            return file_num;
        }

        public string[] read()
        {
            if (buf_full)
            {
                buf_full = false;
                return buf;
            }

            while(true)
            {
                // This is a loop rather than an if so that empty files in the middle are passed
                // over.
                while (fd.EndOfData)
                {
                    fd.Close();
                    if (file_index < file_list.Count)
                    {
                        fd = My.MyProject.Computer.FileSystem.OpenTextFieldParser(file_list[file_index], ",");
                        file_index += 1;
                    }
                    else
                    {
                        // Four empty fields mark the end of all files.
                        return new string[] { "", "", "", "" };
                    }
                }
                buf = fd.ReadFields();
                if (hour_display)
                {
                    // Mid is 1-based, so this takes the 12th and 13th characters of the fourth
                    // field.
                    if (Strings.Mid(buf[3], 12, 2) == hour_value)
                    {
                        return buf;
                    }
                }
                else
                {
                    return buf;
                }
            }
        }
    }
}
