/*
 * Draws a power meter's two-channel readings on a chart for a chosen year, month, week, day or
 * hour, and maintains the per-day data files those readings are read from. The update button
 * splits an incoming raw log into one file per day and then redraws. Every calendar, radio button
 * and checkbox change ends in datechanged, which calls one display_graph_* method to set the
 * period fields and the X axis; display_graph then styles the series, and draw_series averages
 * readings from data_reader into fixed-width buckets. In compare mode a second period from
 * MonthCalendar2 is drawn into series 2 and 3 over the first. draw_peak marks long runs where
 * CH1+CH2 stays above a threshold, and the CSV button writes daily and hourly min/average/max
 * summaries.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace WattmeterGraph
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ends in a separator, so file names are appended directly; process_raw writes day files
        /// here and moves the raw log into its backup subfolder, and Button_csv reads and writes
        /// here too.
        /// </summary>
        private string data_path;        //!< データファイルの格納先
        /// <summary>
        /// Used only inside process_raw's loop, which keeps at most one day file open and closes it
        /// before opening the next.
        /// </summary>
        private StreamWriter out_file;   //!< 日データファイル書き込み用
        /// <summary>
        /// Captured from the auto-scaled Y maximum when 縦軸固定 is checked, and applied by
        /// display_graph on every later redraw so that different periods share one scale.
        /// </summary>
        private int Ymax;                //!< グラフ縦軸の固定値

        /// <summary>
        /// Set from MonthCalendar1 by the display_graph_* methods before each draw, and read by
        /// draw_series and draw_peak; the end is the last second of the period, for example
        /// 23:59:59 in day view.
        /// </summary>
        private DateTime date_from1;     //!< 表示期間 開始時刻 (CH1)
        private DateTime date_to1;       //!< 表示期間 終了時刻 (CH1)
        /// <summary>
        /// Set from MonthCalendar2 and used only for the compare draw, which is skipped when this
        /// start equals date_from1.
        /// </summary>
        private DateTime date_from2;     //!< 表示期間 開始時刻 (CH2)
        private DateTime date_to2;       //!< 表示期間 終了時刻 (CH2)

        public Form1()
        {
            // Subscribing before InitializeComponent works because Load fires only when the form
            // is shown, after the controls exist; Form1_Load then draws the default day view.
            Load += Form1_Load;

            // データファイルフォルダ
            data_path = AppDomain.CurrentDomain.BaseDirectory + @"\data\";

            //この呼び出しはデザイナーで必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 表示データファイルの作成
        /// </summary>
        /// <remarks></remarks>
        private void process_raw()
        {
            string[] strData;                                 // データ格納
            string current_date;                              // 操作中の日付
            string read_date;                                 // 読込データの日付
            string RawFile;                                   // 取込データファイル名
            bool file_is_open;                                // 日付ファイルの開状態

            // An empty current date guarantees that the first data line always opens a day file.
            current_date = "";
            file_is_open = false;
            RawFile = data_path + "raw.txt";

            // ファイルの書込が可能か
            if (!is_writeable(RawFile))
            {
                // Returning here leaves raw.txt in place, so its records are processed on a later
                // attempt; Button_update_Click still redraws from the existing day files.
                Interaction.MsgBox("ファイルは他のプログラムが使用中です\rモニターを停止させてから操作して下さい", MsgBoxStyle.Exclamation, "ERROR");
                return;
            }

            // Each line is split on commas; at least four fields are expected, with the timestamp
            // in the fourth.
            using (TextFieldParser read_file = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFieldParser(RawFile, ","))
            {

                while (!(read_file.EndOfData))
                {
                    strData = read_file.ReadFields();

                    // "@"で始まる行は飛ばす
                    if (Strings.Mid(strData[0], 1, 1) != "@")
                    {
                        // 年月日部分で
                        // ファイルを分ける
                        //   日付フォルダ内に 年月日.txt に格納

                        // データファイル出力時の時間表記を統一

                        // NET Framework 4
                        string cdate;
                        // Rewriting the timestamp with fixed-width fields makes its first 10
                        // characters always the date part, so the day split here and the hour
                        // split in Button_csv can cut substrings at fixed positions.
                        cdate = DateTime.Parse(strData[3]).ToString("yyyy/MM/dd HH:mm:ss");    // ゼロサプレスが無い形

                        strData[3] = cdate;
                        //   年月日部分で分別
                        read_date = cdate.Substring(0, 10);

                        // 読込データと操作中の日付が異なったら
                        if (read_date != current_date)
                        {
                            // 新規ファイル
                            if (file_is_open)
                            {
                                // 新規書き込み前 ストリームを閉じる
                                out_file.Flush();
                                out_file.Close();
                            }

                            // 読込データの日付を操作中に設定
                            current_date = read_date;

                            // The day file is named after the date with slashes removed and opened
                            // in append mode, so re-running, or lines that return to an earlier
                            // date, add to the existing file instead of overwriting it.
                            out_file = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileWriter(data_path + current_date.Replace(@"/", "") + ".txt", true);
                            file_is_open = true;
                        }

                        // 新規ファイルにデータを書き込む
                        out_file.WriteLine(strData[0] + "," + strData[1] + "," + strData[2] + "," + strData[3]);
                    }
                }
                read_file.Close();
                // The last day's file is still open when the loop ends.
                if (file_is_open)
                {
                    out_file.Flush();
                    out_file.Close();
                }

                // バックアップフォルダにrawを移動
                System.IO.FileInfo rawfile = new System.IO.FileInfo(data_path + @"raw.txt");
                // Moving raw.txt out stops the same records from being appended twice on the next
                // update; the current time, down to the second, in the name keeps successive
                // backups apart.
                rawfile.MoveTo(data_path + @"backup\raw" + System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt");
            }
        }

        /// <summary>
        /// ファイルの書込が可能か
        /// </summary>
        /// <param name="fname">ファイル名</param>
        /// <returns>可:TRUE ; 不可:FALSE</returns>
        /// <remarks></remarks>
        private bool is_writeable(string fname)
        {

            //有無を確認すると実行時エラーが起こるので、書き込みを試す
            //でも、ファイルは閉められる
            try
            {
                // Append mode means the probe never truncates the file; an absent file is created
                // empty and passes the check.
                Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileWriter(fname, true).Close();
            }
            catch (Exception)
            {
                // 失敗→FALSE返す
                return false;
            }

            // 書込可能なら TRUE
            return true;
        }

        /// <summary>
        /// データ表示 期間値を表示しない
        /// </summary>
        /// <remarks></remarks>
        private void display_graph()
        {
            // 比較表示OFF
            Label_peakcount.Text = "ピーク数:";
            // In normal mode CH1 and CH2 are stacked areas, so the top edge of the blue area shows
            // their total.
            if (!CheckBox_compare.Checked)
            {
                // 系列の切替
                Chart1.Series[0].ChartType = SeriesChartType.StackedArea;
                Chart1.Series[1].ChartType = SeriesChartType.StackedArea;

                // CH交換
                if (CheckBox_swap.Checked)
                {
                    // With swap on, draw_point puts CH2 into series 0, so the colours swap too;
                    // each channel then keeps its colour, and the colour bar under the chart
                    // matches.
                    Chart1.Series[0].Color = Color.DodgerBlue;
                    Chart1.Series[1].Color = Color.Orange;
                    SplitContainer1.Panel1.BackColor = Color.DodgerBlue;
                    SplitContainer1.Panel2.BackColor = Color.Orange;
                }
                else
                {
                    Chart1.Series[0].Color = Color.Orange;
                    Chart1.Series[1].Color = Color.DodgerBlue;
                    SplitContainer1.Panel1.BackColor = Color.Orange;
                    SplitContainer1.Panel2.BackColor = Color.DodgerBlue;
                }


            }
            // 比較表示ON
            else
            {
                // In summed mode each period is a single series, so both halves of each colour bar
                // take that series' colour.
                if (CheckBox_ch_add.Checked)
                {
                    SplitContainer1.Panel1.BackColor = Color.Orange;
                    SplitContainer1.Panel2.BackColor = Color.Orange;
                    SplitContainer2.Panel1.BackColor = Color.Crimson;
                    SplitContainer2.Panel2.BackColor = Color.Crimson;
                }
                else
                {
                    SplitContainer1.Panel1.BackColor = Color.Orange;
                    SplitContainer1.Panel2.BackColor = Color.DodgerBlue;
                    SplitContainer2.Panel1.BackColor = Color.Crimson;
                    SplitContainer2.Panel2.BackColor = Color.DarkGreen;
                }
                // 系列の切替 単体
                Chart1.Series[0].Color = Color.Orange;
                Chart1.Series[1].Color = Color.DodgerBlue;
                Chart1.Series[2].Color = Color.Crimson;
                Chart1.Series[3].Color = Color.DarkGreen;
                // In compare mode the two periods are overlaid as lines instead of stacked,
                // because stacking would add one period on top of the other.
                Chart1.Series[0].ChartType = SeriesChartType.Line;
                Chart1.Series[1].ChartType = SeriesChartType.Line;
                Chart1.Series[2].ChartType = SeriesChartType.Line;
                Chart1.Series[3].ChartType = SeriesChartType.Line;
            }

            // 月表示の時かつ、比較ONの時は積み上げをCANCELする
            if (RadioButton_month.Checked)
            {
                // Month view draws one bar per day: side-by-side columns in compare mode, stacked
                // columns otherwise.
                if (CheckBox_compare.Checked)
                {
                    Chart1.Series[0].ChartType = SeriesChartType.Column;
                    Chart1.Series[1].ChartType = SeriesChartType.Column;
                    Chart1.Series[2].ChartType = SeriesChartType.Column;
                    Chart1.Series[3].ChartType = SeriesChartType.Column;
                }
                else
                {
                    Chart1.Series[0].ChartType = SeriesChartType.StackedColumn;
                    Chart1.Series[1].ChartType = SeriesChartType.StackedColumn;
                    Chart1.Series[2].ChartType = SeriesChartType.StackedColumn;
                    Chart1.Series[3].ChartType = SeriesChartType.StackedColumn;
                }
            }

            // グラフ固定値
            if (CheckBox_fixedY.Checked)
            {
                Chart1.ChartAreas[0].AxisY.Maximum = Ymax;
            }

            // Series 0 and 1 are always redrawn; draw_series(0) also clears series 2 and 3, so an
            // old comparison disappears when compare is turned off.
            draw_series(0);

            // 比較表示ON
            if (CheckBox_compare.Checked & date_from1 != date_from2)
            {
                // Equal starts would only duplicate the base period, so in that case series 2 and
                // 3 stay empty.
                draw_series(1);
            }

        }


        /// <summary>
        /// ピーク値を表示する
        /// </summary>
        private void draw_peak()
        {
            // The threshold is amp × 100 against CH1+CH2; for example, the default 15 gives 1500.
            int amp;                       // 指定アンペア値*100
            int time_limit;                // 指定時間 (秒)
            string[] CSV;                  // ファイル読み込み用
            long peak;                     // 合計値
            data_reader reader;
            double x_axis = 0;             // グラフのx軸 (秒)に対応する位置

            int point_num;          // ポイント番号

            // ピーク発生時間(2秒)保存
            bool peak_on = false;          // ピーク処理中
            // Holds the state after the previous record; a run is judged only at the first record
            // that drops back to or below the threshold.
            bool peak_on_1 = false;        // 1回前ピーク処理中
            // Each record above the threshold adds 2 seconds, so records are counted as 2-second
            // samples.
            int continue_time = 0;         // ピーク持続時間 (秒)
            double peak_sum = 0;           // ピーク中の合計値

            string hour;  // 表示期間を時の場合
            point_num = 0;

            amp = TrackBar_amp.Value;
            time_limit = TrackBar_time.Value;
            Label_peakcount.Text = "";

            // 表示初期化
            Chart1.Series[4].Points.Clear();
            // DoEvents lets the chart repaint without markers before the read loop, which blocks
            // the UI thread until it finishes.
            System.Windows.Forms.Application.DoEvents();
            // x目盛り
            double x_max = Chart1.ChartAreas["ChartArea1"].AxisX.Maximum;
            // CSV領域取得
            ProgressBar1.Value = 0;
            // The bar is scaled in X-axis units so that x_axis can be fed to it directly.
            ProgressBar1.Maximum = (int)Math.Round(x_max);

            // 表示期間取得（時の場合）
            if (RadioButton_hour.Checked)
            {
                hour = TextBox_hour.Text;
            }
            else
            {
                hour = "";
            }

            // ファイルを読み込む(日ごとに読み込む)
            reader = new data_reader();
            // Only the CH1 period is scanned; the peak group is disabled in compare mode, where a
            // second period exists.
            if (reader.open(date_from1, date_to1, hour) == 0)
            {
                Interaction.MsgBox("指定期間内にデータが無い", MsgBoxStyle.OkOnly);
                return;
            }
            do
            {
                CSV = reader.read();
                // An empty first field is the only way this loop ends.
                if (CSV[0] == "")
                    break;
                // 消費電力の合計
                peak = (long)Math.Round(double.Parse(CSV[1]) + double.Parse(CSV[2]));
                // ピークを通過する時間を求める
                if (peak > amp * 100)
                {
                    peak_on = true;
                    continue_time = continue_time + 2;
                    peak_sum = peak_sum + peak;
                }
                else
                {
                    // Example with amp 15 and limit 120 s: 70 records in a row above 1500 give
                    // continue_time 140, so a marker is added; 60 records give 120, which is not
                    // greater than the limit, so none is. A run still above the threshold when the
                    // data ends is never plotted.
                    if (peak_on_1 && continue_time > time_limit)
                    {
                        // 表示期間データの場合、秒数記入
                        x_axis = (DateTime.Parse(CSV[3]) - date_from1).TotalSeconds / (date_to1 - date_from1).TotalSeconds * x_max;
                        // グラフ化
                        if (RadioButton_month.Checked)
                        {
                            // In month view the marker snaps to the middle of its day's bar, for
                            // example 12.73 becomes 12.5, matching the bucket centres draw_series
                            // uses.
                            x_axis = Microsoft.VisualBasic.Conversion.Int(x_axis) + 0.5;
                        }

                        // The marker's Y is the mean CH1+CH2 over the run, since continue_time / 2
                        // is its record count; the label is the duration in minutes, for example
                        // 140 s gives "2.3".
                        point_num = Chart1.Series[4].Points.AddXY(x_axis, peak_sum / (continue_time / 2.0));
                        Chart1.Series[4].Points[point_num].Label = (continue_time / 60.0).ToString("0.0");
                        // AddXY returns the new point's index, so point_num becomes the count of
                        // markers and is shown in Label_peakcount at the end.
                        point_num = point_num + 1;
                    }
                    peak_on = false;
                    continue_time = 0;
                    peak_sum = 0;
                }
                // プログレスバー表示
                ProgressBar1.Value = (int)Microsoft.VisualBasic.Conversion.Int(x_axis);
                // Records whether this record was inside a run, for the next iteration's
                // end-of-run test.
                peak_on_1 = peak_on;
            } while (true);

            // プログレスバー表示
            ProgressBar1.Value = 0;
            // 表示終了
            Label_peakcount.Text = "ピーク数:" + point_num;
        }


        /// <summary>
        /// データ表示 期間値を表示する
        /// </summary>
        /// <param name="series_no">比較時のシリーズ 0:基準 1:比較</param>
        /// <remarks></remarks>
        private void draw_series(int series_no)
        {
            string[] CSV;                  // ファイル読み込み用
            long ch1_val;                  // CH1消費電力
            long ch1_sum = 0;                   // 合計CH1消費電力の総数
            long ch2_val;                  // CH2消費電力
            long ch2_sum = 0;                   // 合計CH2消費電力の総数
            DateTime date_from;       // 表示期間 開始時刻 (series_no)
            DateTime date_to;         // 表示期間 終了時刻
            // The bucket width is chosen from the view mode below, and each bucket becomes one
            // plotted point.
            TimeSpan increment = TimeSpan.Zero;   // グラフ1ポイントあたりの集計間隔
            data_reader reader;            // ファイルストリーム
            double x_max;                  // x目盛り
            string hour;  // 表示期間を時の場合
            long rec_cnt = 0;

            // The base draw clears all four series because any comparison is redrawn after it; the
            // comparison draw clears only its own pair.
            if (series_no == 0)
            {
                date_from = date_from1;
                date_to = date_to1;
                Chart1.Series[0].Points.Clear();
                Chart1.Series[1].Points.Clear();
                Chart1.Series[2].Points.Clear();
                Chart1.Series[3].Points.Clear();
            }
            else
            {
                date_from = date_from2;
                date_to = date_to2;
                Chart1.Series[2].Points.Clear();
                Chart1.Series[3].Points.Clear();
            }
            // Any redraw removes draw_peak's markers, which belong to the view they were computed
            // for.
            Chart1.Series[4].Points.Clear();
            // Bucket widths per view: year 2 days, month 1 day, week 1 hour, day 5 minutes, hour
            // 20 seconds; a full day view therefore has 288 points.
            if (RadioButton_year.Checked)
            {
                increment = new TimeSpan(2, 0, 0, 0);
            }

            if (RadioButton_month.Checked)
            {
                increment = new TimeSpan(1, 0, 0, 0);
            }

            if (RadioButton_week.Checked)
            {
                increment = new TimeSpan(1, 0, 0);
            }

            if (RadioButton_day.Checked)
            {
                increment = new TimeSpan(0, 5, 0);
            }

            if (RadioButton_hour.Checked)
            {
                increment = new TimeSpan(0, 0, 20);
            }

            // X最大
            x_max = Chart1.ChartAreas["ChartArea1"].AxisX.Maximum;
            // CSV領域取得
            if (RadioButton_hour.Checked)
            {
                hour = TextBox_hour.Text;
            }
            else
            {
                hour = "";
            }
            reader = new data_reader();
            // With no data, a single zero point at the origin goes into this period's series pair,
            // which is 0 and 1 for the base or 2 and 3 for the comparison.
            if (reader.open(date_from, date_to, hour) == 0)
            {
                Chart1.Series[series_no * 2 + 0].Points.AddXY(0, 0);
                Chart1.Series[series_no * 2 + 1].Points.AddXY(0, 0);
                return;
            }

            // プログレスバー初期化
            ProgressBar1.Value = 0;
            ProgressBar1.Maximum = (int)Math.Round(x_max);
            // time_limit is the exclusive end of the current bucket; records strictly before it
            // are summed into that bucket.
            DateTime time_limit = date_from + increment;
            // ファイルを読み込む(日ごとに読み込む)
            double x_axis;  // グラフのx軸 (秒)に対応する位置
            do
            {
                CSV = reader.read();
                // At the end of the data the last, possibly partial, bucket is emitted; buckets
                // after the last record get no point.
                if (CSV[0] == "")
                {
                    // X is the bucket's centre as a fraction of the period, scaled to x_max. In
                    // day view the first bucket ends at 00:05, giving (300 − 150) / 86399 × 24 ≈
                    // 0.042 on an axis of 24 hour units.
                    x_axis = ((time_limit - date_from).TotalSeconds - increment.TotalSeconds / 2) / (date_to - date_from).TotalSeconds * x_max;
                    if (rec_cnt > 0)
                    {
                        draw_point(series_no, x_axis, (double)ch1_sum / rec_cnt, (double)ch2_sum / rec_cnt);
                    }
                    else
                    {
                        draw_point(series_no, x_axis, 0, 0);
                    }
                    break;
                }
                // CH1消費電力
                ch1_val = long.Parse(CSV[1]);
                // CH2消費電力
                ch2_val = long.Parse(CSV[2]);

                // 秒数を時刻に変換し比較
                if (DateTime.Parse(CSV[3]) < time_limit)
                {
                    // Long sums keep every record of a bucket, and the mean is taken when the
                    // bucket closes.
                    ch1_sum = ch1_sum + ch1_val;
                    ch2_sum = ch2_sum + ch2_val;
                    rec_cnt = rec_cnt + 1;
                }
                else
                {
                    // グラフ化するX軸
                    x_axis = ((time_limit - date_from).TotalSeconds - increment.TotalSeconds / 2) / (date_to - date_from).TotalSeconds * x_max;

                    // An empty bucket is drawn as zero, so gaps in the data show as drops to 0
                    // instead of missing points.
                    if (rec_cnt > 0)
                    {
                        draw_point(series_no, x_axis, (double)ch1_sum / rec_cnt, (double)ch2_sum / rec_cnt);
                    }
                    else
                    {
                        draw_point(series_no, x_axis, 0, 0);
                    }

                    // 変数初期化
                    ch1_sum = 0;
                    ch2_sum = 0;
                    rec_cnt = 0;

                    // Pushing back makes the record that closed this bucket be read again and
                    // tested against the next limit; over a gap that spans several buckets the
                    // same record is pushed back each time, giving one zero point per empty
                    // bucket.
                    reader.push_back();
                    time_limit = time_limit + increment;

                    // プログレスバー表示
                    ProgressBar1.Value = (int)Math.Round(x_axis);
                }
            } while (true);
            // プログレスバー初期化
            ProgressBar1.Value = 0;
        }

        /// <summary>
        /// ポイント描画
        /// </summary>
        /// <param name="series_no"></param>
        /// <param name="x_axis"></param>
        /// <param name="ch1"></param>
        /// <param name="ch2"></param>
        private void draw_point(int series_no, double x_axis, double ch1, double ch2)
        {
            double A, B;
            // The swap exchanges which channel is A, the first series of each pair, and which is
            // B, the second.
            if (CheckBox_swap.Checked)
            {
                A = ch2;
                B = ch1;
            }
            else
            {
                A = ch1;
                B = ch2;
            }

            // 基準系列
            if (series_no == 0)
            {
                // In summed compare mode each period's single series holds CH1+CH2; outside
                // compare mode the sum is never drawn.
                if (CheckBox_ch_add.Checked & CheckBox_compare.Checked)
                {
                    Chart1.Series[0].Points.AddXY(x_axis, A + B);
                }
                else
                {
                    // Outside compare mode both channel checkboxes are forced on, so both channels
                    // are always drawn; in compare mode the handlers keep at least one checked.
                    if (CheckBox_cmp_CH1.Checked)
                        Chart1.Series[0].Points.AddXY(x_axis, A);
                    if (CheckBox_cmp_CH2.Checked)
                        Chart1.Series[1].Points.AddXY(x_axis, B);
                }
            }
            else if (CheckBox_ch_add.Checked & CheckBox_compare.Checked)
            {
                Chart1.Series[2].Points.AddXY(x_axis, A + B);
            }
            else
            {
                if (CheckBox_cmp_CH1.Checked)
                    Chart1.Series[2].Points.AddXY(x_axis, A);
                if (CheckBox_cmp_CH2.Checked)
                    Chart1.Series[3].Points.AddXY(x_axis, B);
            }
        }

        /// <summary>
        /// チャートクリック時はクリック位置から表示期間を切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking to zoom in is disabled in compare mode, where one click position belongs to
            // two periods.
            if (CheckBox_compare.Checked)
            {
                return;
            }

            double cha = Chart1.Size.Width;
            double x; // X軸上のクリック位置
            double pos_X, pos_wid, cha_X, cha_wid;
            pos_X = Chart1.ChartAreas["ChartArea1"].InnerPlotPosition.X;
            pos_wid = Chart1.ChartAreas["ChartArea1"].InnerPlotPosition.Width;
            cha_X = Chart1.ChartAreas["ChartArea1"].Position.X;
            cha_wid = Chart1.ChartAreas["ChartArea1"].Position.Width;

            // Position percentages are relative to the chart width, and InnerPlotPosition
            // percentages to the chart area's width, so both left offsets are subtracted to get
            // pixels from the plot's left edge. With the designer values (849 px, area X 2% and
            // width 96%, inner X 8% and width 91%), x = e.X − 65.2 − 17.0.
            x = (e.X - pos_X / 100 * (cha_wid / 100 * cha) - cha_X / 100 * cha); // chaの割合からx軸値に変換
            double x_wid;     // x軸幅換算
            // With the designer values this gives about 741.7 px; in day view a click at e.X = 400
            // gives x ≈ 317.8, and 317.8 × 24 / 741.7 ≈ 10.3 selects hour 10.
            x_wid = (pos_wid / 100 * (cha_wid / 100 * cha));

            if (RadioButton_hour.Checked)
            {
                // In hour view any click goes back up to the day view.
                RadioButton_day.Checked = true;
                return;
            }
            else if (RadioButton_day.Checked)
            {
                int i;
                i = (int)Microsoft.VisualBasic.Conversion.Int(x * 24.0 / x_wid);

                // Clicks left of the plot or past its right edge give an index out of range and
                // are ignored.
                if ((i < 0) | (23 < i))
                {
                    return;
                }

                // The text is set before the radio button is checked, so that button's
                // CheckedChanged draws the clicked hour.
                TextBox_hour.Text = i.ToString("00");
                RadioButton_hour.Checked = true;
                return;
            }
            else if (RadioButton_week.Checked)
            {
                int i;
                // Column index from 0 (Sunday) to 6 (Saturday).
                i = (int)Microsoft.VisualBasic.Conversion.Int(x * 7.0 / x_wid);

                if ((i < 0) | (6 < i))
                {
                    return;
                }

                // Switching to day view first redraws the previously selected date; the selection
                // then moves to the Sunday of that week plus i days, and if this changes the
                // selection, DateChanged redraws again.
                RadioButton_day.Checked = true;
                TimeSpan week1 = new TimeSpan((int)MonthCalendar1.SelectionRange.Start.DayOfWeek, 0, 0, 0);
                TimeSpan week2 = new TimeSpan(i, 0, 0, 0);
                DateTime dt = MonthCalendar1.SelectionRange.Start - week1 + week2;
                MonthCalendar1.SetDate(dt);
                return;
            }
            else if (RadioButton_month.Checked)
            {
                int i;

                // 日付棒は1日その日付を表示する
                i = (int)Microsoft.VisualBasic.Conversion.Int((x * Chart1.ChartAreas["ChartArea1"].AxisX.Maximum) / x_wid + 1);

                if ((i < 1) | (31 < i))
                {
                    return;
                }

                RadioButton_day.Checked = true;
                DateTime dt = MonthCalendar1.SelectionRange.Start;
                MonthCalendar1.SetDate(DateAndTime.DateSerial(dt.Year, dt.Month, i));
                return;
            }
            else
            {
                return;
            }
        }


        /// <summary>
        /// カレンダー期間を年で表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_year_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on both the button losing the check and the one gaining it, so
            // the guard gives a single redraw per switch; the same holds for the other mode
            // buttons.
            if (RadioButton_year.Checked)
            {
                datechanged();
            }
        }

        /// <summary>
        /// カレンダー期間を月で表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_month_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton_month.Checked)
            {
                datechanged();
            }
        }

        /// <summary>
        /// カレンダー期間を週で表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_week_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton_week.Checked)
            {
                datechanged();
            }
        }

        /// <summary>
        /// カレンダー期間を日で表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_day_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton_day.Checked)
            {
                // 選択範囲を開始日に揃える
                MonthCalendar1.SetDate(MonthCalendar1.SelectionRange.Start);
                // Both calendars are reset to the start of their selection so the day view works
                // from a single date.
                MonthCalendar2.SetDate(MonthCalendar2.SelectionRange.Start);
                datechanged();
            }
        }

        /// <summary>
        /// 期間を時で表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton_hour_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton_hour.Checked)
            {
                datechanged();
            }
        }

        /// <summary>
        /// データアップデートボタンが押されたら
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void Button_update_Click(object sender, System.EventArgs e)
        {
            // process_raw may return early and leave raw.txt in place; the redraw happens either
            // way.
            process_raw();
            datechanged();
        }

        /// <summary>
        /// カレンダーの期間を年で表示
        /// </summary>

        private void display_graph_year()
        {
            DateTime dt;
            int i;

            //　表示期間設定
            // from1
            dt = MonthCalendar1.SelectionRange.Start;
            // The year period starts on 1 January of the year selected in each calendar.
            date_from1 = DateAndTime.DateSerial(dt.Year, 1, 1);
            date_to1 = DateAndTime.DateSerial(dt.Year, 12, 31);

            // from2
            dt = MonthCalendar2.SelectionRange.Start;
            date_from2 = DateAndTime.DateSerial(dt.Year, 1, 1);
            date_to2 = DateAndTime.DateSerial(dt.Year, 12, 31);

            // 軸設定
            Axis x = Chart1.ChartAreas["ChartArea1"].AxisX;
            x.Interval = 1;
            x.Minimum = 0;
            // Twelve X units, one per month; draw_series places points at their fraction of the
            // year times 12, so each unit spans about a month.
            x.Maximum = 12;
            x.Title = "月";

            // カスタムラベル
            x.CustomLabels.Clear();
            i = 1;
            do
            {
                // Each label spans i − 1 to i, so month i's number sits in the middle of its unit.
                x.CustomLabels.Add(i - 1, i, i.ToString());
                i = i + 1;
            } while (i <= 12);

            // データ表示
            display_graph();
        }


        /// <summary>
        /// カレンダーの期間を月で表示
        /// </summary>
        private void display_graph_month()
        {
            TimeSpan time_24h = new TimeSpan(23, 59, 59);
            int d;
            DateTime dt;

            // 表示期間取得
            dt = this.MonthCalendar1.SelectionRange.Start;
            date_from1 = DateAndTime.DateSerial(dt.Year, dt.Month, 1);

            TimeSpan increment = new TimeSpan(1, 0, 0, 0);
            // First of the next month, minus one day, plus 23:59:59 gives the month's last second,
            // for example day 30 at 23:59:59 for a 30-day month; DateSerial rolls month 13 over
            // into January of the next year, so December also works.
            date_to1 = DateAndTime.DateSerial(dt.Year, (dt.Month + 1), 1) - increment + time_24h;

            // from2
            dt = MonthCalendar2.SelectionRange.Start;
            date_from2 = DateAndTime.DateSerial(dt.Year, dt.Month, 1);
            date_to2 = DateAndTime.DateSerial(dt.Year, (dt.Month + 1), 1) - increment + time_24h;

            // 軸設定
            if (CheckBox_compare.Checked == true)
                d = Math.Max(date_to1.Day, date_to2.Day);
            else
                d = date_to1.Day;

            // In compare mode the axis uses the longer month so both fit; months of 28 and 31 days
            // give 31 units.
            Axis x = Chart1.ChartAreas["ChartArea1"].AxisX;
            x.Interval = 1;
            x.Minimum = 0;
            x.Maximum = d;
            x.Title = "日";

            // カスタムラベル
            x.CustomLabels.Clear();
            int i = 1;
            for (; i <= d; i++)
            {
                // Label i spans i − 1 to i, so day i sits on its bar, which is centred at i − 0.5.
                x.CustomLabels.Add(i - 1, i, i.ToString());
            }

            // データ表示
            display_graph();
        }


        /// <summary>
        /// カレンダーの期間を週で表示
        /// </summary>
        private void display_graph_week()
        {
            TimeSpan time_24h = new TimeSpan(23, 59, 59);
            DateTime dt;
            TimeSpan week;

            // 表示期間取得

            // from1、日曜日〜土曜日
            dt = MonthCalendar1.SelectionRange.Start;
            // DayOfWeek counts from Sunday as 0, so a Wednesday (3) steps back 3 days to the
            // week's Sunday.
            week = new TimeSpan((int)dt.DayOfWeek, 0, 0, 0);
            date_from1 = MonthCalendar1.SelectionRange.Start - week;

            // from2、日曜日〜土曜日
            dt = MonthCalendar2.SelectionRange.Start;
            week = new TimeSpan((int)dt.DayOfWeek, 0, 0, 0);
            date_from2 = MonthCalendar2.SelectionRange.Start - week;

            TimeSpan increment = new TimeSpan(6, 0, 0, 0);
            // Six days plus 23:59:59 after Sunday 00:00 ends on the Saturday's last second.
            date_to1 = date_from1 + increment + time_24h;
            date_to2 = date_from2 + increment + time_24h;

            // 軸設定
            Axis axis = Chart1.ChartAreas["ChartArea1"].AxisX;
            axis.Interval = 1;
            axis.Minimum = 0;
            // Seven X units, one per weekday, with the Japanese weekday names as labels.
            axis.Maximum = 7;
            axis.Title = "曜日";

            // カスタムラベル
            axis.CustomLabels.Clear();

            axis.CustomLabels.Add(0, 1, "日");
            axis.CustomLabels.Add(1, 2, "月");
            axis.CustomLabels.Add(2, 3, "火");
            axis.CustomLabels.Add(3, 4, "水");
            axis.CustomLabels.Add(4, 5, "木");
            axis.CustomLabels.Add(5, 6, "金");
            axis.CustomLabels.Add(6, 7, "土");

            // データ表示
            display_graph();
        }


        /// <summary>
        /// カレンダーの期間を日で表示
        /// </summary>
        private void display_graph_day()
        {
            TimeSpan time_24h = new TimeSpan(23, 59, 59);

            date_from1 = this.MonthCalendar1.SelectionRange.Start;
            // The day runs from midnight of the selected date to 23:59:59.
            date_to1 = date_from1 + time_24h;
            date_from2 = this.MonthCalendar2.SelectionRange.Start;
            date_to2 = date_from2 + time_24h;

            // 軸設定
            Axis x = Chart1.ChartAreas["ChartArea1"].AxisX;
            x.Interval = 1;
            x.Minimum = 0;
            // Twenty-four X units, one per hour.
            x.Maximum = 24;
            x.Title = "時刻";

            // カスタムラベル
            x.CustomLabels.Clear();
            int i = 0;
            do
            {
                // Labels are centred on whole hours, from −0.5..0.5 up to 23.5..24.5, so tick
                // labels mark hour boundaries.
                x.CustomLabels.Add(i - 0.5, i + 0.5, i.ToString());
                i = i + 1;
            } while (i <= 24);

            // データ表示
            display_graph();
        }


        /// <summary>
        /// カレンダーの期間を時で表示
        /// </summary>
        private void display_graph_hour()
        {
            // TextBox_hour is disabled and written only by Chart1_MouseDown as "00" to "23", with
            // "12" as the default, so the parse always gets a valid hour.
            TimeSpan hour = new TimeSpan(Conversions.ToInteger(TextBox_hour.Text), 0, 0);
            TimeSpan time_59m59s = new TimeSpan(0, 59, 59);

            // The calendar's selection starts at midnight, so adding the hour gives the start of
            // that hour.
            date_from1 = MonthCalendar1.SelectionRange.Start + hour;
            date_to1 = date_from1 + time_59m59s;
            date_from2 = MonthCalendar2.SelectionRange.Start + hour;
            date_to2 = date_from2 + time_59m59s;

            // 軸設定
            Axis x = Chart1.ChartAreas["ChartArea1"].AxisX;
            x.Interval = 1;
            x.Minimum = 0;
            // Sixty X units, one per minute.
            x.Maximum = 60;
            x.Title = "分";

            // カスタムラベル
            x.CustomLabels.Clear();
            int i = 0;
            do
            {
                // Labels only every 5 minutes, so the 61 positions do not crowd the axis.
                if (i % 5 == 0)
                {
                    x.CustomLabels.Add(i - 0.5, i + 0.5, i.ToString());
                }
                i = i + 1;
            } while (i <= 60);

            // データ表示
            display_graph();
        }


        /// <summary>
        /// CSVボタン押下
        /// 元データから、日・時間帯ごとの最小・平均・最大データファイルを作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_csv_Click(object sender, System.EventArgs e)
        {
            long sum_1, sum_2, sum;            // 1行の消費電力 (CH1, CH2, CH1+CH2)
            string[] str_data = { "" };        // データ格納

            // 日データ用
            long day_sum_1;                    // 合計消費電力 (CH1)
            long day_sum_2;                    // 合計消費電力 (CH2)
            long day_avg_1, day_avg_2, day_avg; // 平均消費 (CH1, CH2, CH1+CH2)
            long day_max_1, day_max_2, day_max; // ピーク値
            long day_min_1, day_min_2, day_min; // 最小値
            int day_cnt;                       // カウンタ

            // 時データ用
            string read_hour;                  // 読み込んだ日時 (時まで)
            string last_hour;                  // 前行の日時 (時まで)
            long hour_sum_1, hour_sum_2;       // 合計消費電力
            long hour_avg_1, hour_avg_2, hour_avg; // 平均 (CH1, CH2, CH1+CH2)
            long hour_max, hour_max_1, hour_max_2;
            long hour_min, hour_min_1, hour_min_2;
            int hour_cnt;

            // 書込みファイル
            StreamWriter out_1, out_2;

            // データ一時格納用
            string str_line;

            // Empty means no hour has been seen yet, so the first record never triggers an hourly
            // flush.
            last_hour = "";

            // ファイル出力
            out_1 = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileWriter(data_path + "agv_date.csv", false, System.Text.Encoding.ASCII);
            out_2 = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFileWriter(data_path + "agv_hour.csv", false, System.Text.Encoding.ASCII);

            // Both summaries are overwritten on each run and share one header; the first column
            // holds the date in agv_date.csv and the hour's start time in agv_hour.csv.
            str_line = ",min(CH1),avg(CH1),max(CH1),min(CH2),avg(CH2),max(CH2),min(CH1+CH2),avg(CH1+CH2),max(CH1+CH2)";
            out_1.WriteLine(str_line);
            out_2.WriteLine(str_line);

            // コピー元
            string[] file_path = System.IO.Directory.GetFiles(data_path, "2???????.txt");
            // The pattern picks up the day files process_raw writes; because their names are
            // yyyyMMdd, sorting them puts them in date order, which the running hourly grouping
            // needs.
            Array.Sort(file_path);

            ProgressBar1.Value = 0;
            // The bar moves one step per day file.
            ProgressBar1.Maximum = file_path.Count();

            hour_cnt = 0;
            hour_sum_1 = 0;
            hour_sum_2 = 0;

            hour_max_1 = 0;
            hour_max_2 = 0;
            hour_max = 0;

            // Minimums start at long.MaxValue so the first record replaces them; maximums start at
            // 0, which assumes non-negative readings.
            hour_min_1 = long.MaxValue;
            hour_min_2 = long.MaxValue;
            hour_min = long.MaxValue;

            foreach (string f in file_path)
            {
                ProgressBar1.Value++;
                TextFieldParser read = Microsoft.VisualBasic.FileIO.FileSystem.OpenTextFieldParser(f, ",");

                // Day totals reset for each file, but hour totals do not, so the last hour of one
                // file is flushed when the next file's first record starts a new hour, or after
                // the loop.
                day_cnt = 0;

                day_sum_1 = 0;
                day_sum_2 = 0;

                day_max_1 = 0;
                day_max_2 = 0;
                day_max = 0;

                day_min_1 = long.MaxValue;
                day_min_2 = long.MaxValue;
                day_min = long.MaxValue;

                while (!read.EndOfData)
                {
                    str_data = read.ReadFields();
                    // Fields as written by process_raw: CH1, CH2, then the timestamp in the fourth
                    // field.
                    sum_1 = long.Parse(str_data[1]);
                    sum_2 = long.Parse(str_data[2]);
                    sum = sum_1 + sum_2;

                    day_sum_1 = day_sum_1 + sum_1;
                    day_sum_2 = day_sum_2 + sum_2;

                    // ピーク値算出
                    day_max_1 = Math.Max(sum_1, day_max_1);
                    day_max_2 = Math.Max(sum_2, day_max_2);
                    day_max = Math.Max(sum, day_max);

                    day_min_1 = Math.Min(sum_1, day_min_1);
                    day_min_2 = Math.Min(sum_2, day_min_2);
                    day_min = Math.Min(sum, day_min);

                    day_cnt = day_cnt + 1;

                    // 日時確認 (時が変わったら時データを出力)
                    read_hour = Strings.Mid(str_data[3], 1, 13);
                    // The first 13 characters, "yyyy/MM/dd HH", identify the hour; when they
                    // change, the previous hour is written with ":00:00" appended to its prefix.
                    if (read_hour != last_hour & last_hour != "")
                    {
                        // Math.Round rounds halves to even: an hour summing 3005 over 2 records
                        // gives 1502.5, which becomes 1502.
                        hour_avg_1 = (long)Math.Round((double)hour_sum_1 / hour_cnt);
                        hour_avg_2 = (long)Math.Round((double)hour_sum_2 / hour_cnt);
                        hour_avg = (long)Math.Round((double)(hour_sum_1 + hour_sum_2) / hour_cnt);

                        str_line = last_hour + ":00:00," + hour_min_1 + "," + hour_avg_1 + "," + hour_max_1 + "," + hour_min_2 + "," + hour_avg_2 + "," + hour_max_2 + "," + hour_min + "," + hour_avg + "," + hour_max;
                        out_2.WriteLine(str_line);

                        hour_cnt = 0;
                        hour_sum_1 = 0;
                        hour_sum_2 = 0;
                        hour_max = 0;
                        hour_max_1 = 0;
                        hour_max_2 = 0;
                        hour_min = long.MaxValue;
                        hour_min_1 = long.MaxValue;
                        hour_min_2 = long.MaxValue;
                    }
                    last_hour = read_hour;
                    hour_sum_1 = hour_sum_1 + sum_1;
                    hour_sum_2 = hour_sum_2 + sum_2;

                    // ピーク値算出
                    hour_max_1 = Math.Max(sum_1, hour_max_1);
                    hour_max_2 = Math.Max(sum_2, hour_max_2);
                    hour_max = Math.Max(sum, hour_max);

                    hour_min_1 = Math.Min(sum_1, hour_min_1);
                    hour_min_2 = Math.Min(sum_2, hour_min_2);
                    hour_min = Math.Min(sum, hour_min);
                    hour_cnt = hour_cnt + 1;
                }

                // 日平均データ計算
                day_avg_1 = (long)Math.Round((double)day_sum_1 / day_cnt);
                day_avg_2 = (long)Math.Round((double)day_sum_2 / day_cnt);
                day_avg = (long)Math.Round((double)(day_sum_1 + day_sum_2) / day_cnt);

                // 日データ出力
                str_line = Strings.Mid(str_data[3], 1, 10) + "," + day_min_1 + "," + day_avg_1 + "," + day_max_1 + "," + day_min_2 + "," + day_avg_2 + "," + day_max_2 + "," + day_min + "," + day_avg + "," + day_max;

                // The day line is labelled with the date of the file's last record read.
                out_1.WriteLine(str_line);
                read.Close();
            }

            // 最後の時データを出力
            if (hour_cnt > 0)
            {
                // After the last file the final hour is still pending; a positive hour_cnt means
                // it holds at least one record.
                hour_avg_1 = (long)Math.Round((double)hour_sum_1 / hour_cnt);
                hour_avg_2 = (long)Math.Round((double)hour_sum_2 / hour_cnt);
                hour_avg = (long)Math.Round((double)(hour_sum_1 + hour_sum_2) / hour_cnt);
                out_2.WriteLine(last_hour + ":00:00," + hour_min_1 + "," + hour_avg_1 + "," + hour_max_1 + "," + hour_min_2 + "," + hour_avg_2 + "," + hour_max_2 + "," + hour_min + "," + hour_avg + "," + hour_max);
            }
            out_1.Close();
            out_2.Close();
            ProgressBar1.Value = 0;
        }


        /// <summary>
        /// Y軸固定のチェック
        /// </summary>
        private void CheckBox_fixedY_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_fixedY.Checked)
            {
                // Captures the current auto-scaled maximum; the axis already shows it, so no
                // redraw is needed, and display_graph reapplies it on later draws.
                Ymax = (int)Math.Round(Chart1.ChartAreas[0].AxisY.Maximum);
            }
            else
            {
                // NaN returns the axis to automatic scaling on the next draw.
                Chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
            }
        }


        /// <summary>
        /// 比較系列表示 CH1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_cmp_CH1_CheckedChanged(object sender, System.EventArgs e)
        {
            // At least one channel must stay shown: unchecking the last one re-checks the other,
            // and that checkbox's own handler then redraws.
            if (!CheckBox_cmp_CH1.Checked & !CheckBox_cmp_CH2.Checked)
            {
                CheckBox_cmp_CH2.Checked = true;
            }
            else
            {
                if (CheckBox_compare.Checked)
                {
                    datechanged();
                }
            }
        }


        /// <summary>
        /// 比較系列表示 CH2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_cmp_CH2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!CheckBox_cmp_CH1.Checked & !CheckBox_cmp_CH2.Checked)
            {
                CheckBox_cmp_CH1.Checked = true;
            }
            else
            {
                if (CheckBox_compare.Checked)
                {
                    datechanged();
                }
            }
        }


        /// <summary>
        /// 系列を比較表示するか
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_compare_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckBox_compare.Checked)
            {
                // Swap is cleared and locked while comparing; clearing it fires
                // CheckBox_swap_CheckedChanged, which redraws once before the final redraw below.
                CheckBox_swap.Checked = false;
                CheckBox_swap.Enabled = false;
                CheckBox_cmp_CH1.Enabled = true;
                CheckBox_cmp_CH2.Enabled = true;
                CheckBox_ch_add.Enabled = true;
                SplitContainer2.Visible = true;
                MonthCalendar2.Visible = true;
                // Peak detection scans only the first period, so it is unavailable in compare
                // mode.
                GroupBox_peak.Enabled = false;
            }
            else
            {
                CheckBox_swap.Enabled = true;
                // Re-checking both channels makes draw_point draw both again; their handlers do
                // not redraw because compare is already off.
                CheckBox_cmp_CH1.Checked = true;
                CheckBox_cmp_CH2.Checked = true;
                CheckBox_cmp_CH1.Enabled = false;
                CheckBox_cmp_CH2.Enabled = false;
                CheckBox_ch_add.Enabled = false;
                SplitContainer2.Visible = false;
                MonthCalendar2.Visible = false;
                GroupBox_peak.Enabled = true;
            }
            datechanged();
        }


        /// <summary>
        /// 比較グラフの系列の合計表示チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_ch_add_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only the last two assignments in each branch decide the state: summing disables the
            // per-channel checkboxes, which draw_point ignores in that mode.
            if (CheckBox_ch_add.Checked)
            {
                CheckBox_cmp_CH1.Enabled = true;
                CheckBox_cmp_CH2.Enabled = true;
                CheckBox_cmp_CH1.Enabled = false;
                CheckBox_cmp_CH2.Enabled = false;
            }
            else
            {
                CheckBox_cmp_CH1.Enabled = false;
                CheckBox_cmp_CH2.Enabled = false;
                CheckBox_cmp_CH1.Enabled = true;
                CheckBox_cmp_CH2.Enabled = true;
            }
            datechanged();
        }

        /// <summary>
        /// CH交換
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_swap_CheckedChanged(object sender, System.EventArgs e)
        {
            datechanged();
        }


        /// <summary>
        /// ピーク値上限の変化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackBar_amp_Scroll(object sender, System.EventArgs e)
        {
            // Snaps upward to a multiple of 5: 11 gives 13 / 5 = 2.6, rounded to 3, so 15; 15
            // gives 3.4, so 15 stays; 21 becomes 25. The 10–60 range is preserved.
            TrackBar_amp.Value = (int)Math.Round((TrackBar_amp.Value + 2.0) / 5.0) * 5;
            timelabel();
        }
        /// <summary>
        /// ピーク値時間の変化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackBar_time_Scroll(object sender, System.EventArgs e)
        {
           // Rounds to a multiple of 10 within 20–300: 125 gives 12.9, so 130; 114 gives 11.8, so
           // 120; a quotient of exactly .5 rounds to even, so 101 gives 10.5 and becomes 100.
           TrackBar_time.Value = (int)Math.Round((TrackBar_time.Value + 4) / 10.0) * 10;
           timelabel();
        }

        // ピーク値ラベル
        private void timelabel()
        {
            // For example, 15 A and 120 s give "15A  2分00秒", the same as the designer's initial
            // text.
            TimeSpan ts = new TimeSpan(0, 0, TrackBar_time.Value);
            Label_limit.Text = (TrackBar_amp.Value.ToString() + "A  " + ts.ToString(@"m\分ss\秒"));
        }


        /// <summary>
        ///ピーク値表示ボタンが押された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_peak_Click(object sender, System.EventArgs e)
        {
            // Peaks are computed for the period currently shown; the next redraw clears them.
            draw_peak();
        }

        /// <summary>
        /// カレンダーで日付が変更されたときは全角のグラフを更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonthCalendar1_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            datechanged();

        }
        private void MonthCalendar2_DateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
        {
            datechanged();
        }


        //カレンダー日付・表示形式が変更されたときは全角のグラフを更新する
        private void datechanged()
        {
            // The mode buttons are mutually exclusive, so exactly one of these branches runs.
            if (RadioButton_hour.Checked)
            {
                display_graph_hour();
            }

            if (RadioButton_day.Checked)
            {
                display_graph_day();
            }

            if (RadioButton_week.Checked)
            {
                display_graph_week();
            }

            if (RadioButton_month.Checked)
            {
                display_graph_month();
            }

            if (RadioButton_year.Checked)
            {
                display_graph_year();
            }
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {
            // The first draw uses the default day view and MonthCalendar1's initial selection.
            datechanged();
        }
    }
}
