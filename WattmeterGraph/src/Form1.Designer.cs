using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace WattmeterGraph
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {

        //フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components;

        //メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です。
        //Windows フォーム デザイナーを使用して変更できます。  
        //コード エディターを使って変更しないでください。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources;
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.Chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButton_hour = new System.Windows.Forms.RadioButton();
            this.TextBox_hour = new System.Windows.Forms.TextBox();
            this.RadioButton_day = new System.Windows.Forms.RadioButton();
            this.RadioButton_week = new System.Windows.Forms.RadioButton();
            this.RadioButton_month = new System.Windows.Forms.RadioButton();
            this.RadioButton_year = new System.Windows.Forms.RadioButton();
            this.MonthCalendar2 = new System.Windows.Forms.MonthCalendar();
            this.CheckBox_swap = new System.Windows.Forms.CheckBox();
            this.Button_update = new System.Windows.Forms.Button();
            this.Button_csv = new System.Windows.Forms.Button();
            this.CheckBox_compare = new System.Windows.Forms.CheckBox();
            this.CheckBox_cmp_CH1 = new System.Windows.Forms.CheckBox();
            this.CheckBox_cmp_CH2 = new System.Windows.Forms.CheckBox();
            this.MonthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.CheckBox_fixedY = new System.Windows.Forms.CheckBox();
            this.CheckBox_ch_add = new System.Windows.Forms.CheckBox();
            this.TrackBar_amp = new System.Windows.Forms.TrackBar();
            this.TrackBar_time = new System.Windows.Forms.TrackBar();
            this.Label_amp = new System.Windows.Forms.Label();
            this.Label_time = new System.Windows.Forms.Label();
            this.Label_limit = new System.Windows.Forms.Label();
            this.ProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.GroupBox_peak = new System.Windows.Forms.GroupBox();
            this.Label_peakcount = new System.Windows.Forms.Label();
            this.Button_peak = new System.Windows.Forms.Button();
            this.Label_version = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).BeginInit();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).BeginInit();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_amp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_time)).BeginInit();
            this.GroupBox_peak.SuspendLayout();
            this.SuspendLayout();
            // 
            // Chart1
            // 
            this.Chart1.BackColor = System.Drawing.Color.LightGray;
            chartArea1.AxisX.Interval = 2;
            chartArea1.AxisX.LabelAutoFitMinFontSize = 8;
            chartArea1.AxisX.LabelAutoFitStyle = ((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles)((((System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.IncreaseFont | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.DecreaseFont) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.LabelsAngleStep30) 
            | System.Windows.Forms.DataVisualization.Charting.LabelAutoFitStyles.WordWrap)));
            chartArea1.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chartArea1.AxisX.Title = "時刻";
            chartArea1.AxisY.Title = "消費電力[W]";
            chartArea1.InnerPlotPosition.Auto = false;
            chartArea1.InnerPlotPosition.Height = 84F;
            chartArea1.InnerPlotPosition.Width = 91F;
            chartArea1.InnerPlotPosition.X = 8F;
            chartArea1.InnerPlotPosition.Y = 2.94944F;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 89F;
            chartArea1.Position.Width = 96F;
            chartArea1.Position.X = 2F;
            chartArea1.Position.Y = 9.277811F;
            this.Chart1.ChartAreas.Add(chartArea1);
            this.Chart1.Cursor = System.Windows.Forms.Cursors.Hand;
            legend1.Enabled = false;
            legend1.Name = "Legend1";
            this.Chart1.Legends.Add(legend1);
            this.Chart1.Location = new System.Drawing.Point(12, 12);
            this.Chart1.Name = "Chart1";
            series1.BorderWidth = 2;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedArea;
            series1.Color = System.Drawing.Color.Orange;
            series1.Legend = "Legend1";
            series1.Name = "Series0";
            series2.BorderWidth = 2;
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedArea;
            series2.Color = System.Drawing.Color.DodgerBlue;
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            series3.BorderWidth = 2;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Crimson;
            series3.Legend = "Legend1";
            series3.Name = "Series2";
            series4.BorderWidth = 2;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.DarkGreen;
            series4.Legend = "Legend1";
            series4.Name = "Series3";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            series5.Color = System.Drawing.Color.Red;
            series5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series5.Legend = "Legend1";
            series5.MarkerColor = System.Drawing.Color.Red;
            series5.MarkerSize = 6;
            series5.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series5.Name = "Series4";
            series5.YValuesPerPoint = 2;
            this.Chart1.Series.Add(series1);
            this.Chart1.Series.Add(series2);
            this.Chart1.Series.Add(series3);
            this.Chart1.Series.Add(series4);
            this.Chart1.Series.Add(series5);
            this.Chart1.Size = new System.Drawing.Size(849, 410);
            this.Chart1.TabIndex = 0;
            this.Chart1.Text = "Chart1";
            title1.Name = "Title1";
            title1.Text = "消費電力";
            this.Chart1.Titles.Add(title1);
            this.Chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart1_MouseDown);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.RadioButton_hour);
            this.GroupBox1.Controls.Add(this.TextBox_hour);
            this.GroupBox1.Controls.Add(this.RadioButton_day);
            this.GroupBox1.Controls.Add(this.RadioButton_week);
            this.GroupBox1.Controls.Add(this.RadioButton_month);
            this.GroupBox1.Controls.Add(this.RadioButton_year);
            this.GroupBox1.Location = new System.Drawing.Point(481, 441);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(90, 143);
            this.GroupBox1.TabIndex = 3;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = " 表示期間 ";
            // 
            // RadioButton_hour
            // 
            this.RadioButton_hour.AutoSize = true;
            this.RadioButton_hour.Location = new System.Drawing.Point(15, 115);
            this.RadioButton_hour.Name = "RadioButton_hour";
            this.RadioButton_hour.Size = new System.Drawing.Size(35, 16);
            this.RadioButton_hour.TabIndex = 5;
            this.RadioButton_hour.Text = "時";
            this.RadioButton_hour.UseVisualStyleBackColor = true;
            this.RadioButton_hour.CheckedChanged += new System.EventHandler(this.RadioButton_hour_CheckedChanged);
            // 
            // TextBox_hour
            // 
            this.TextBox_hour.Enabled = false;
            this.TextBox_hour.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.TextBox_hour.Location = new System.Drawing.Point(52, 113);
            this.TextBox_hour.Name = "TextBox_hour";
            this.TextBox_hour.Size = new System.Drawing.Size(26, 19);
            this.TextBox_hour.TabIndex = 4;
            this.TextBox_hour.Text = "12";
            // 
            // RadioButton_day
            // 
            this.RadioButton_day.AutoSize = true;
            this.RadioButton_day.Checked = true;
            this.RadioButton_day.Location = new System.Drawing.Point(15, 92);
            this.RadioButton_day.Name = "RadioButton_day";
            this.RadioButton_day.Size = new System.Drawing.Size(35, 16);
            this.RadioButton_day.TabIndex = 3;
            this.RadioButton_day.TabStop = true;
            this.RadioButton_day.Text = "日";
            this.RadioButton_day.UseVisualStyleBackColor = true;
            this.RadioButton_day.CheckedChanged += new System.EventHandler(this.RadioButton_day_CheckedChanged);
            // 
            // RadioButton_week
            // 
            this.RadioButton_week.AutoSize = true;
            this.RadioButton_week.Location = new System.Drawing.Point(15, 70);
            this.RadioButton_week.Name = "RadioButton_week";
            this.RadioButton_week.Size = new System.Drawing.Size(35, 16);
            this.RadioButton_week.TabIndex = 2;
            this.RadioButton_week.Text = "週";
            this.RadioButton_week.UseVisualStyleBackColor = true;
            this.RadioButton_week.CheckedChanged += new System.EventHandler(this.RadioButton_week_CheckedChanged);
            // 
            // RadioButton_month
            // 
            this.RadioButton_month.AutoSize = true;
            this.RadioButton_month.Location = new System.Drawing.Point(15, 47);
            this.RadioButton_month.Name = "RadioButton_month";
            this.RadioButton_month.Size = new System.Drawing.Size(35, 16);
            this.RadioButton_month.TabIndex = 1;
            this.RadioButton_month.Text = "月";
            this.RadioButton_month.UseVisualStyleBackColor = true;
            this.RadioButton_month.CheckedChanged += new System.EventHandler(this.RadioButton_month_CheckedChanged);
            // 
            // RadioButton_year
            // 
            this.RadioButton_year.AutoSize = true;
            this.RadioButton_year.Location = new System.Drawing.Point(15, 25);
            this.RadioButton_year.Name = "RadioButton_year";
            this.RadioButton_year.Size = new System.Drawing.Size(35, 16);
            this.RadioButton_year.TabIndex = 0;
            this.RadioButton_year.Text = "年";
            this.RadioButton_year.UseVisualStyleBackColor = true;
            this.RadioButton_year.CheckedChanged += new System.EventHandler(this.RadioButton_year_CheckedChanged);
            // 
            // MonthCalendar2
            // 
            this.MonthCalendar2.BackColor = System.Drawing.SystemColors.Window;
            this.MonthCalendar2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MonthCalendar2.Location = new System.Drawing.Point(250, 452);
            this.MonthCalendar2.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.MonthCalendar2.MaxSelectionCount = 1;
            this.MonthCalendar2.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.MonthCalendar2.Name = "MonthCalendar2";
            this.MonthCalendar2.ShowTodayCircle = false;
            this.MonthCalendar2.TabIndex = 4;
            this.MonthCalendar2.Visible = false;
            this.MonthCalendar2.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar2_DateChanged);
            // 
            // CheckBox_swap
            // 
            this.CheckBox_swap.AutoSize = true;
            this.CheckBox_swap.Location = new System.Drawing.Point(589, 447);
            this.CheckBox_swap.Name = "CheckBox_swap";
            this.CheckBox_swap.Size = new System.Drawing.Size(64, 16);
            this.CheckBox_swap.TabIndex = 5;
            this.CheckBox_swap.Text = "CH交換";
            this.CheckBox_swap.UseVisualStyleBackColor = true;
            this.CheckBox_swap.CheckedChanged += new System.EventHandler(this.CheckBox_swap_CheckedChanged);
            // 
            // Button_update
            // 
            this.Button_update.BackColor = System.Drawing.SystemColors.Control;
            this.Button_update.Location = new System.Drawing.Point(792, 604);
            this.Button_update.Name = "Button_update";
            this.Button_update.Size = new System.Drawing.Size(66, 34);
            this.Button_update.TabIndex = 6;
            this.Button_update.Text = "update";
            this.Button_update.UseVisualStyleBackColor = false;
            this.Button_update.Click += new System.EventHandler(this.Button_update_Click);
            // 
            // Button_csv
            // 
            this.Button_csv.Location = new System.Drawing.Point(713, 604);
            this.Button_csv.Name = "Button_csv";
            this.Button_csv.Size = new System.Drawing.Size(61, 34);
            this.Button_csv.TabIndex = 7;
            this.Button_csv.Text = "CSV";
            this.Button_csv.UseVisualStyleBackColor = true;
            this.Button_csv.Click += new System.EventHandler(this.Button_csv_Click);
            // 
            // CheckBox_compare
            // 
            this.CheckBox_compare.AutoSize = true;
            this.CheckBox_compare.Location = new System.Drawing.Point(589, 472);
            this.CheckBox_compare.Name = "CheckBox_compare";
            this.CheckBox_compare.Size = new System.Drawing.Size(48, 16);
            this.CheckBox_compare.TabIndex = 8;
            this.CheckBox_compare.Text = "比較";
            this.CheckBox_compare.UseVisualStyleBackColor = true;
            this.CheckBox_compare.CheckedChanged += new System.EventHandler(this.CheckBox_compare_CheckedChanged);
            // 
            // CheckBox_cmp_CH1
            // 
            this.CheckBox_cmp_CH1.AutoSize = true;
            this.CheckBox_cmp_CH1.Checked = true;
            this.CheckBox_cmp_CH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_cmp_CH1.Enabled = false;
            this.CheckBox_cmp_CH1.Location = new System.Drawing.Point(605, 495);
            this.CheckBox_cmp_CH1.Name = "CheckBox_cmp_CH1";
            this.CheckBox_cmp_CH1.Size = new System.Drawing.Size(70, 16);
            this.CheckBox_cmp_CH1.TabIndex = 9;
            this.CheckBox_cmp_CH1.Text = "CH1表示";
            this.CheckBox_cmp_CH1.UseVisualStyleBackColor = true;
            this.CheckBox_cmp_CH1.CheckedChanged += new System.EventHandler(this.CheckBox_cmp_CH1_CheckedChanged);
            // 
            // CheckBox_cmp_CH2
            // 
            this.CheckBox_cmp_CH2.AutoSize = true;
            this.CheckBox_cmp_CH2.Checked = true;
            this.CheckBox_cmp_CH2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_cmp_CH2.Enabled = false;
            this.CheckBox_cmp_CH2.Location = new System.Drawing.Point(605, 517);
            this.CheckBox_cmp_CH2.Name = "CheckBox_cmp_CH2";
            this.CheckBox_cmp_CH2.Size = new System.Drawing.Size(70, 16);
            this.CheckBox_cmp_CH2.TabIndex = 10;
            this.CheckBox_cmp_CH2.Text = "CH2表示";
            this.CheckBox_cmp_CH2.UseVisualStyleBackColor = true;
            this.CheckBox_cmp_CH2.CheckedChanged += new System.EventHandler(this.CheckBox_cmp_CH2_CheckedChanged);
            // 
            // MonthCalendar1
            // 
            this.MonthCalendar1.BackColor = System.Drawing.SystemColors.Window;
            this.MonthCalendar1.Location = new System.Drawing.Point(12, 452);
            this.MonthCalendar1.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.MonthCalendar1.MaxSelectionCount = 1;
            this.MonthCalendar1.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.MonthCalendar1.Name = "MonthCalendar1";
            this.MonthCalendar1.ShowTodayCircle = false;
            this.MonthCalendar1.TabIndex = 1;
            this.MonthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar1_DateChanged);
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.Location = new System.Drawing.Point(12, 428);
            this.SplitContainer1.Name = "SplitContainer1";
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.BackColor = System.Drawing.Color.Orange;
            this.SplitContainer1.Panel1.Controls.Add(this.Label1);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.BackColor = System.Drawing.Color.DodgerBlue;
            this.SplitContainer1.Panel2.Controls.Add(this.Label2);
            this.SplitContainer1.Size = new System.Drawing.Size(218, 21);
            this.SplitContainer1.SplitterDistance = 104;
            this.SplitContainer1.TabIndex = 13;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label1.Location = new System.Drawing.Point(40, 5);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(30, 12);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "CH1";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label2.Location = new System.Drawing.Point(35, 5);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(30, 12);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "CH2";
            // 
            // SplitContainer2
            // 
            this.SplitContainer2.Location = new System.Drawing.Point(250, 428);
            this.SplitContainer2.Name = "SplitContainer2";
            // 
            // SplitContainer2.Panel1
            // 
            this.SplitContainer2.Panel1.BackColor = System.Drawing.Color.Crimson;
            this.SplitContainer2.Panel1.Controls.Add(this.Label3);
            // 
            // SplitContainer2.Panel2
            // 
            this.SplitContainer2.Panel2.BackColor = System.Drawing.Color.DarkGreen;
            this.SplitContainer2.Panel2.Controls.Add(this.Label4);
            this.SplitContainer2.Size = new System.Drawing.Size(220, 21);
            this.SplitContainer2.SplitterDistance = 111;
            this.SplitContainer2.TabIndex = 14;
            this.SplitContainer2.Visible = false;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label3.ForeColor = System.Drawing.Color.White;
            this.Label3.Location = new System.Drawing.Point(42, 5);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(30, 12);
            this.Label3.TabIndex = 0;
            this.Label3.Text = "CH1";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label4.ForeColor = System.Drawing.Color.White;
            this.Label4.Location = new System.Drawing.Point(38, 5);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(30, 12);
            this.Label4.TabIndex = 0;
            this.Label4.Text = "CH2";
            // 
            // CheckBox_fixedY
            // 
            this.CheckBox_fixedY.AutoSize = true;
            this.CheckBox_fixedY.Location = new System.Drawing.Point(589, 564);
            this.CheckBox_fixedY.Name = "CheckBox_fixedY";
            this.CheckBox_fixedY.Size = new System.Drawing.Size(72, 16);
            this.CheckBox_fixedY.TabIndex = 15;
            this.CheckBox_fixedY.Text = "縦軸固定";
            this.CheckBox_fixedY.UseVisualStyleBackColor = true;
            this.CheckBox_fixedY.CheckedChanged += new System.EventHandler(this.CheckBox_fixedY_CheckedChanged);
            // 
            // CheckBox_ch_add
            // 
            this.CheckBox_ch_add.AutoSize = true;
            this.CheckBox_ch_add.Checked = true;
            this.CheckBox_ch_add.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox_ch_add.Enabled = false;
            this.CheckBox_ch_add.Location = new System.Drawing.Point(605, 539);
            this.CheckBox_ch_add.Name = "CheckBox_ch_add";
            this.CheckBox_ch_add.Size = new System.Drawing.Size(74, 16);
            this.CheckBox_ch_add.TabIndex = 16;
            this.CheckBox_ch_add.Text = "CH1+CH2";
            this.CheckBox_ch_add.UseVisualStyleBackColor = true;
            this.CheckBox_ch_add.CheckedChanged += new System.EventHandler(this.CheckBox_ch_add_CheckedChanged);
            // 
            // TrackBar_amp
            // 
            this.TrackBar_amp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackBar_amp.Location = new System.Drawing.Point(27, 19);
            this.TrackBar_amp.Maximum = 60;
            this.TrackBar_amp.Minimum = 10;
            this.TrackBar_amp.Name = "TrackBar_amp";
            this.TrackBar_amp.Size = new System.Drawing.Size(152, 45);
            this.TrackBar_amp.SmallChange = 5;
            this.TrackBar_amp.TabIndex = 18;
            this.TrackBar_amp.TickFrequency = 5;
            this.TrackBar_amp.Value = 15;
            this.TrackBar_amp.Scroll += new System.EventHandler(this.TrackBar_amp_Scroll);
            // 
            // TrackBar_time
            // 
            this.TrackBar_time.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TrackBar_time.LargeChange = 10;
            this.TrackBar_time.Location = new System.Drawing.Point(27, 47);
            this.TrackBar_time.Maximum = 300;
            this.TrackBar_time.Minimum = 20;
            this.TrackBar_time.Name = "TrackBar_time";
            this.TrackBar_time.Size = new System.Drawing.Size(152, 45);
            this.TrackBar_time.SmallChange = 10;
            this.TrackBar_time.TabIndex = 19;
            this.TrackBar_time.TickFrequency = 20;
            this.TrackBar_time.Value = 120;
            this.TrackBar_time.Scroll += new System.EventHandler(this.TrackBar_time_Scroll);
            // 
            // Label_amp
            // 
            this.Label_amp.AutoSize = true;
            this.Label_amp.Location = new System.Drawing.Point(13, 22);
            this.Label_amp.Name = "Label_amp";
            this.Label_amp.Size = new System.Drawing.Size(13, 12);
            this.Label_amp.TabIndex = 20;
            this.Label_amp.Text = "A";
            // 
            // Label_time
            // 
            this.Label_time.AutoSize = true;
            this.Label_time.Location = new System.Drawing.Point(14, 52);
            this.Label_time.Name = "Label_time";
            this.Label_time.Size = new System.Drawing.Size(12, 12);
            this.Label_time.TabIndex = 21;
            this.Label_time.Text = "T";
            // 
            // Label_limit
            // 
            this.Label_limit.AutoSize = true;
            this.Label_limit.Location = new System.Drawing.Point(85, 2);
            this.Label_limit.Name = "Label_limit";
            this.Label_limit.Size = new System.Drawing.Size(75, 12);
            this.Label_limit.TabIndex = 25;
            this.Label_limit.Text = "15A  2分00秒";
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.Location = new System.Drawing.Point(-2, 644);
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(879, 10);
            this.ProgressBar1.TabIndex = 23;
            // 
            // GroupBox_peak
            // 
            this.GroupBox_peak.Controls.Add(this.Label_peakcount);
            this.GroupBox_peak.Controls.Add(this.Button_peak);
            this.GroupBox_peak.Controls.Add(this.TrackBar_time);
            this.GroupBox_peak.Controls.Add(this.TrackBar_amp);
            this.GroupBox_peak.Controls.Add(this.Label_limit);
            this.GroupBox_peak.Controls.Add(this.Label_amp);
            this.GroupBox_peak.Controls.Add(this.Label_time);
            this.GroupBox_peak.Location = new System.Drawing.Point(686, 441);
            this.GroupBox_peak.Name = "GroupBox_peak";
            this.GroupBox_peak.Size = new System.Drawing.Size(182, 117);
            this.GroupBox_peak.TabIndex = 24;
            this.GroupBox_peak.TabStop = false;
            this.GroupBox_peak.Text = "ピーク値";
            // 
            // Label_peakcount
            // 
            this.Label_peakcount.AutoSize = true;
            this.Label_peakcount.Location = new System.Drawing.Point(18, 90);
            this.Label_peakcount.Name = "Label_peakcount";
            this.Label_peakcount.Size = new System.Drawing.Size(46, 12);
            this.Label_peakcount.TabIndex = 26;
            this.Label_peakcount.Text = "ピーク数:";
            // 
            // Button_peak
            // 
            this.Button_peak.Location = new System.Drawing.Point(113, 83);
            this.Button_peak.Name = "Button_peak";
            this.Button_peak.Size = new System.Drawing.Size(59, 25);
            this.Button_peak.TabIndex = 24;
            this.Button_peak.Text = "表示";
            this.Button_peak.UseVisualStyleBackColor = true;
            this.Button_peak.Click += new System.EventHandler(this.Button_peak_Click);
            // 
            // Label_version
            // 
            this.Label_version.AutoSize = true;
            this.Label_version.Location = new System.Drawing.Point(797, 572);
            this.Label_version.Name = "Label_version";
            this.Label_version.Size = new System.Drawing.Size(49, 12);
            this.Label_version.TabIndex = 25;
            this.Label_version.Text = "Ver 0.9.0";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 654);
            this.Controls.Add(this.Label_version);
            this.Controls.Add(this.GroupBox_peak);
            this.Controls.Add(this.CheckBox_ch_add);
            this.Controls.Add(this.ProgressBar1);
            this.Controls.Add(this.CheckBox_fixedY);
            this.Controls.Add(this.SplitContainer2);
            this.Controls.Add(this.SplitContainer1);
            this.Controls.Add(this.CheckBox_cmp_CH2);
            this.Controls.Add(this.CheckBox_cmp_CH1);
            this.Controls.Add(this.CheckBox_compare);
            this.Controls.Add(this.Button_csv);
            this.Controls.Add(this.Button_update);
            this.Controls.Add(this.CheckBox_swap);
            this.Controls.Add(this.MonthCalendar2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.MonthCalendar1);
            this.Controls.Add(this.Chart1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Watt Monitor";
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).EndInit();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel1.PerformLayout();
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer1)).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel1.PerformLayout();
            this.SplitContainer2.Panel2.ResumeLayout(false);
            this.SplitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContainer2)).EndInit();
            this.SplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_amp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TrackBar_time)).EndInit();
            this.GroupBox_peak.ResumeLayout(false);
            this.GroupBox_peak.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal System.Windows.Forms.DataVisualization.Charting.Chart Chart1;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.RadioButton RadioButton_month;
        internal System.Windows.Forms.RadioButton RadioButton_year;
        internal System.Windows.Forms.RadioButton RadioButton_day;
        internal System.Windows.Forms.RadioButton RadioButton_week;
        internal System.Windows.Forms.MonthCalendar MonthCalendar2;
        internal System.Windows.Forms.CheckBox CheckBox_swap;
        internal System.Windows.Forms.Button Button_update;
        internal System.Windows.Forms.RadioButton RadioButton_hour;
        internal System.Windows.Forms.TextBox TextBox_hour;
        internal System.Windows.Forms.Button Button_csv;
        internal System.Windows.Forms.CheckBox CheckBox_compare;
        internal System.Windows.Forms.CheckBox CheckBox_cmp_CH1;
        internal System.Windows.Forms.CheckBox CheckBox_cmp_CH2;
        internal System.Windows.Forms.MonthCalendar MonthCalendar1;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.SplitContainer SplitContainer2;
        internal System.Windows.Forms.CheckBox CheckBox_fixedY;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.CheckBox CheckBox_ch_add;
        internal System.Windows.Forms.TrackBar TrackBar_amp;
        internal System.Windows.Forms.TrackBar TrackBar_time;
        internal System.Windows.Forms.Label Label_amp;
        internal System.Windows.Forms.Label Label_time;
        internal System.Windows.Forms.Label Label_limit;
        internal System.Windows.Forms.ProgressBar ProgressBar1;
        internal System.Windows.Forms.GroupBox GroupBox_peak;
        internal System.Windows.Forms.Button Button_peak;
        internal System.Windows.Forms.Label Label_peakcount;
        internal System.Windows.Forms.Label Label_version;
    }

}
