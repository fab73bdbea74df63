/*
 * Shows live power readings from a serial-attached meter and appends every received record to
 * data\raw.txt under the program folder. wattmeter_activate opens the log, restores the last
 * sequence number and time from wattmeter.ini, and probes each serial port until the device
 * answers the greeting. SerialPort1_DataReceived then assembles '#'-terminated frames byte by byte
 * and dispatches them by their first character. When frames follow a gap, it asks the device to
 * resend and suppresses log lines until the expected number returns. wattmeter_deactivate tells
 * the device to stop, closes the log and saves the sequence state through set_ini; load, close,
 * the button and power events drive these two methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace wattmeter
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class Form_main : Form
    {
        private const int MAX_RECORD = 131072; // 2^17 remote record num
        private System.IO.StreamWriter file;
        /// <summary>
        /// Set whenever the log is (re)started so the first 'D' frame afterwards is checked against
        /// last_seq_no for missing records.
        /// </summary>
        private bool first_data;
        /// <summary>
        /// Set only by the handler when an 's' greeting frame arrives; wattmeter_activate polls it
        /// after sending its probe.
        /// </summary>
        private bool server_connected;
        /// <summary>
        /// Guards against opening raw.txt twice and gates all frame processing except the greeting.
        /// </summary>
        private bool file_opened;
        private char[] buf_read = new char[256]; // 最長の電文 (9レコードのD電文) が入る大きさ
        /// <summary>
        /// Write position in buf_read; reset to 0 after every '#' terminator and before each port
        /// probe.
        /// </summary>
        private int buf_read_index;
        /// <summary>
        /// Loaded from wattmeter.ini on activation and never advanced while receiving, so it stays
        /// the reference for the gap check and the end-of-gap test.
        /// </summary>
        private long last_seq_no;
        /// <summary>
        /// Timestamp of the most recent record; sync frames set it from the device, every other
        /// record adds interval to it.
        /// </summary>
        private DateTime last_seq_datetime;
        private TimeSpan interval = new TimeSpan(0, 0, 2); // 1レコード2秒
        /// <summary>
        /// While true, parsed records still update the display but are not written to the log.
        /// </summary>
        private bool seq_error;
        /// <summary>
        /// Sequence number of the last record processed in this run; 0 means none yet, which makes
        /// set_ini skip saving.
        /// </summary>
        private long last_seq_no_current;

        public delegate void WattTotalDelegate(string str);

        public delegate void WattCH1Delegate(string str);

        public delegate void WattCH2Delegate(string str);

        public delegate void SeqDelegate(string seq);

        public Form_main()
        {
            // Subscribed before InitializeComponent so the form's lifecycle always drives
            // wattmeter_activate and wattmeter_deactivate.
            Load += Form_main_Load;
            FormClosing += Form_main_FormClosing;

            InitializeComponent();
        }

        #region "Form Designer"

        [System.Diagnostics.DebuggerNonUserCode()]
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

        //System.Windows.Forms で必要です
        private System.ComponentModel.IContainer components;

        //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です
        //Windows フォーム デザイナを使用して変更できます
        //コード エディタを使って変更しないでください
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_main));
            this.Label_watt = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label_ch1 = new System.Windows.Forms.Label();
            this.Label_ch2 = new System.Windows.Forms.Label();
            this.Button_connect = new System.Windows.Forms.Button();
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.Label_seq = new System.Windows.Forms.Label();
            this.Label_version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label_watt
            // 
            this.Label_watt.AutoSize = true;
            this.Label_watt.Font = new System.Drawing.Font("ＭＳ ゴシック", 36.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label_watt.Location = new System.Drawing.Point(12, 9);
            this.Label_watt.Name = "Label_watt";
            this.Label_watt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label_watt.Size = new System.Drawing.Size(120, 48);
            this.Label_watt.TabIndex = 0;
            this.Label_watt.Text = "   0";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Label2.Location = new System.Drawing.Point(121, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(40, 33);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "W";
            // 
            // Label_ch1
            // 
            this.Label_ch1.AutoSize = true;
            this.Label_ch1.Location = new System.Drawing.Point(12, 71);
            this.Label_ch1.Name = "Label_ch1";
            this.Label_ch1.Size = new System.Drawing.Size(39, 12);
            this.Label_ch1.TabIndex = 2;
            this.Label_ch1.Text = "CH1=0";
            // 
            // Label_ch2
            // 
            this.Label_ch2.AutoSize = true;
            this.Label_ch2.Location = new System.Drawing.Point(12, 87);
            this.Label_ch2.Name = "Label_ch2";
            this.Label_ch2.Size = new System.Drawing.Size(39, 12);
            this.Label_ch2.TabIndex = 3;
            this.Label_ch2.Text = "CH2=0";
            // 
            // Button_connect
            // 
            this.Button_connect.BackColor = System.Drawing.Color.LightCoral;
            this.Button_connect.Location = new System.Drawing.Point(89, 71);
            this.Button_connect.Name = "Button_connect";
            this.Button_connect.Size = new System.Drawing.Size(72, 31);
            this.Button_connect.TabIndex = 4;
            this.Button_connect.Text = "----";
            this.Button_connect.UseVisualStyleBackColor = false;
            // 
            // SerialPort1
            // 
            this.SerialPort1.BaudRate = 57600;
            // 
            // Label_seq
            // 
            this.Label_seq.AutoSize = true;
            this.Label_seq.Location = new System.Drawing.Point(11, 55);
            this.Label_seq.Name = "Label_seq";
            this.Label_seq.Size = new System.Drawing.Size(11, 12);
            this.Label_seq.TabIndex = 10;
            this.Label_seq.Text = "-";
            // 
            // Label_version
            // 
            this.Label_version.AutoSize = true;
            this.Label_version.Location = new System.Drawing.Point(125, 9);
            this.Label_version.Name = "Label_version";
            this.Label_version.Size = new System.Drawing.Size(45, 12);
            this.Label_version.TabIndex = 11;
            this.Label_version.Text = "Ver0.9.0";
            // 
            // Form_main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(171, 107);
            this.Controls.Add(this.Label_version);
            this.Controls.Add(this.Label_seq);
            this.Controls.Add(this.Button_connect);
            this.Controls.Add(this.Label_ch2);
            this.Controls.Add(this.Label_ch1);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label_watt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form_main";
            this.Text = "Wmon";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal virtual System.Windows.Forms.Label Label_watt
        {
            get
            {
                return _Label_watt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label_watt = value;
            }
        }
        private System.Windows.Forms.Label _Label_watt;

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }
        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label_ch1
        {
            get
            {
                return _Label_ch1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label_ch1 = value;
            }
        }
        private System.Windows.Forms.Label _Label_ch1;

        internal virtual System.Windows.Forms.Label Label_ch2
        {
            get
            {
                return _Label_ch2;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label_ch2 = value;
            }
        }
        private System.Windows.Forms.Label _Label_ch2;

        internal virtual System.Windows.Forms.Button Button_connect
        {
            get
            {
                return _Button_connect;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // The only place the Click handler is attached; assigning a new button moves the
                // subscription from the old instance to the new one.
                EventHandler value_EventHandler = new EventHandler(this.Button_connect_Click);
                if (_Button_connect != null)
                {
                    _Button_connect.Click -= value_EventHandler;
                }

                _Button_connect = value;
                if (_Button_connect != null)
                {
                    _Button_connect.Click += value_EventHandler;
                }
            }
        }
        private System.Windows.Forms.Button _Button_connect;

        internal virtual System.IO.Ports.SerialPort SerialPort1
        {
            get
            {
                return _SerialPort1;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // DataReceived is wired here when InitializeComponent assigns SerialPort1, so
                // frame parsing starts as soon as the port is opened.
                System.IO.Ports.SerialDataReceivedEventHandler value_SerialDataReceivedEventHandler = new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort1_DataReceived);
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived -= value_SerialDataReceivedEventHandler;
                }

                _SerialPort1 = value;
                if (_SerialPort1 != null)
                {
                    _SerialPort1.DataReceived += value_SerialDataReceivedEventHandler;
                }
            }
        }
        private System.IO.Ports.SerialPort _SerialPort1;

        internal virtual System.Windows.Forms.Label Label_seq
        {
            get
            {
                return _Label_seq;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label_seq = value;
            }
        }
        private System.Windows.Forms.Label _Label_seq;

        internal virtual System.Windows.Forms.Label Label_version
        {
            get
            {
                return _Label_version;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label_version = value;
            }
        }
        private System.Windows.Forms.Label _Label_version;
        #endregion

        private void Button_connect_Click(object sender, EventArgs e)
        {
            // Disabled because both branches block and pump messages with DoEvents, which could
            // otherwise deliver a second click mid-operation.
            Button_connect.Enabled = false;
            if (server_connected)
                wattmeter_deactivate();
            else
                wattmeter_activate();
            Button_connect.Enabled = true;
        }

        /// <summary>
        /// The four display setters are called through Control.Invoke from the receive handler,
        /// because DataReceived runs on a thread other than the UI thread.
        /// </summary>
        private void WattTotal(string str)
        {
            Label_watt.Text = str;
        }

        private void Wattch1(string str)
        {
            Label_ch1.Text = "CH1=" + str + " W";
        }

        private void Wattch2(string str)
        {
            Label_ch2.Text = "CH2=" + str + " W";
        }

        private void seq(string str)
        {
            Label_seq.Text = "Record No=" + str;
        }

        /// <summary>
        /// Any mode other than Resume, including battery status changes, disconnects the device and
        /// saves state; Resume reconnects after the delay.
        /// </summary>
        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs PowerModeChangedEvent)
        {
            // サスペンドから復帰する場合
            if (PowerModeChangedEvent.Mode == Microsoft.Win32.PowerModes.Resume)
            {
                System.Threading.Thread.Sleep(5 * 1000); // 復帰直後はうまくシリアルポートが開かないので待つ
                wattmeter_activate();
            }
            // データ受信ダイアログ表示中はエラーになるので一旦閉じる
            else
            {
                wattmeter_deactivate();
            }
        }

        /// <summary>
        /// Reads only the bytes counted at entry; a frame split across two events simply continues
        /// in buf_read, since buf_read_index persists between calls.
        /// </summary>
        private void SerialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            string ch1_str, ch2_str;
            int rec;
            string message, str1;
            int bytes_left, rec_num;
            SeqDelegate seq_d;
            long seq_no;
            string[] arr = null;
            int watt_total;
            string watt_total_str;

            WattTotalDelegate d_total = new WattTotalDelegate(WattTotal);
            WattCH1Delegate d_ch1 = new WattCH1Delegate(Wattch1);
            WattCH2Delegate d_ch2 = new WattCH2Delegate(Wattch2);
            seq_d = new SeqDelegate(seq);

            ch1_str = "";
            ch2_str = "";
            watt_total_str = "";

            try
            {
                bytes_left = SerialPort1.BytesToRead;
                while (bytes_left > 0 & SerialPort1.IsOpen)
                {
                    // Each byte becomes one char, so frames are handled as single-byte text.
                    buf_read[buf_read_index] = Strings.Chr(SerialPort1.ReadByte());
                    if (buf_read[buf_read_index] == '#')
                    {
                        // The terminating '#' is excluded from message because the length is
                        // buf_read_index.
                        message = new string(buf_read, 0, buf_read_index);
                        // The greeting is accepted before the connected/opened check so the probe
                        // in wattmeter_activate can succeed; any bytes still unread stay in the
                        // port for a later event.
                        if (buf_read[0] == 's') // wattmeterからの挨拶受信
                        {
                            server_connected = true;
                            buf_read_index = 0;
                            return;
                        }
                        if (server_connected & file_opened)
                        {
                            switch (buf_read[0])
                            {
                                case 'D': // リアルタイムデータ受信
                                    arr = message.Split(',');
                                    // arr[0] is the header: its second character is the record
                                    // count (one digit) and everything from the fourth character
                                    // on is the first record's sequence number; the third
                                    // character flags a time sync.
                                    rec_num = int.Parse(Strings.Mid(arr[0], 2, 1));
                                    seq_no = long.Parse(Strings.Mid(arr[0], 4));
                                    if (first_data)
                                    {
                                        // 前回のデータシーケンスと通信切断後のデータシーケンスの間で抜けがあったらリクエスト
                                        first_data = false;
                                        file.WriteLine("@seq=" + seq_no + " " + last_seq_no);
                                        // Example: last_seq_no=100 and seq_no=105 passes both
                                        // tests, so "d101#" is sent and this frame is dropped; a
                                        // seq_no at or below 101, or one at least MAX_RECORD
                                        // ahead, is accepted as is.
                                        if (last_seq_no + MAX_RECORD > seq_no & seq_no > last_seq_no + 1)
                                        {
                                            str1 = (last_seq_no + 1).ToString();
                                            file.WriteLine("@req=" + str1);
                                            SerialPort1.Write("d" + str1 + "#");
                                            seq_error = true;
                                            buf_read_index = 0;
                                            return;
                                        }
                                    }
                                    // The gap ends once a frame starts exactly one past the saved
                                    // number, i.e. the resent data begins arriving; a sync frame
                                    // also clears seq_error.
                                    if (seq_error & seq_no == last_seq_no + 1)
                                    {
                                        file.WriteLine("@ " + seq_no + " " + last_seq_no + " seq err kaijyo");
                                        seq_error = false;
                                    }
                                    // Records follow the header as ch1,ch2 pairs, so record n sits
                                    // at arr[2n-1] and arr[2n]. Example "D2N57,100,80,110,90" logs
                                    // 57,100,80 and 58,110,90 with times two intervals apart.
                                    for (rec = 1; rec <= rec_num; rec += 1)
                                    {
                                        ch1_str = arr[rec * 2 - 1];
                                        ch2_str = arr[rec * 2];
                                        watt_total = int.Parse(ch1_str) + int.Parse(ch2_str);
                                        // Pads to four right-aligned characters for the large
                                        // label: 110+90 gives " 200"; totals of five digits keep
                                        // only their last four.
                                        watt_total_str = Strings.Right("    " + watt_total.ToString("0"), 4);
                                        str1 = seq_no + "," + ch1_str + "," + ch2_str;
                                        if (buf_read[2] == 'T') // 時刻あわせ
                                        {
                                            // In a sync frame arr[3] holds the device time, which
                                            // becomes the new base for following records; the
                                            // flush makes the log durable at each sync.
                                            str1 = str1 + "," + arr[3] + ",SYNC";
                                            last_seq_datetime = DateTime.Parse(arr[3]);
                                            seq_error = false;
                                            file.Flush();
                                        }
                                        else
                                        {
                                            // 時刻のずれによるシーケンス番号のずれ防止 2012/02/12
                                            last_seq_datetime = last_seq_datetime + interval;
                                            str1 = str1 + "," + last_seq_datetime.ToString("yyyy/MM/dd HH:mm:ss");
                                        }
                                        if (!seq_error)
                                            file.WriteLine(str1);
                                        // After the loop seq_no is one past the last record, so
                                        // the label shows the next expected number while
                                        // last_seq_no_current keeps the last one written.
                                        last_seq_no_current = seq_no;
                                        seq_no += 1;
                                    } // rec of for
                                    // Only the final record of a multi-record frame reaches the
                                    // display.
                                    Label_watt.Invoke(d_total, watt_total_str);
                                    Label_ch1.Invoke(d_ch1, ch1_str);
                                    Label_ch2.Invoke(d_ch2, ch2_str);
                                    Label_seq.Invoke(seq_d, seq_no.ToString());
                                    break;
                                case 'T': // データシーケンス番号あわせ
                                    // Replies with the PC clock in the same format the log uses.
                                    SerialPort1.Write("t" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "#");
                                    break;
                                case 'Q': // Ackリクエストへの応答
                                    SerialPort1.Write("q#");
                                    break;
                                case 'w': // ウォッチドック
                                    // Ackで応答しない
                                    server_connected = false;
                                    // Closing the port without an Ack leaves the log open and
                                    // server_connected false; the next button press goes to
                                    // wattmeter_activate.
                                    SerialPort1.Close();
                                    return;
                                default:
                                    // Unknown frames are logged with a leading '@', the same
                                    // marker used for the handler's own notes, so they stand out
                                    // from data lines.
                                    file.WriteLine("@" + message);
                                    break;
                            }
                        }
                        buf_read_index = 0;
                    }
                    else
                    {
                        buf_read_index += 1;
                    }
                    bytes_left -= 1;
                }
            }
            catch (System.IO.IOException) // 通信エラー発生
            {
                // Flushes and saves the sequence state before exiting, so the next start can
                // detect and request the records lost here.
                file.Flush();
                set_ini();
                Interaction.MsgBox("Arduinoと通信エラー\rプログラムを終了します", Constants.vbExclamation, "ERROR");
                Application.Exit();
            }
        }

        private void Form_main_Load(System.Object sender, System.EventArgs e)
        {
            wattmeter_activate();
            // The handler may have advanced the index while the probe ran; this starts the first
            // real frame from a clean buffer.
            buf_read_index = 0;
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
        }

        private void wattmeter_activate()
        {
            int p;
            string path;
            path = AppDomain.CurrentDomain.BaseDirectory + "data\\raw.txt";
            if (!file_opened)
                file = My.MyProject.Computer.FileSystem.OpenTextFileWriter(path, true);
            file_opened = true;

            // get_ini returns "1" and the current time when wattmeter.ini is absent, so a first
            // run starts from sequence 1.
            last_seq_no = uint.Parse(get_ini("LAST_SEQ_NO"));
            last_seq_datetime = DateTime.Parse(get_ini("LAST_SEQ_TIME"));
            first_data = true;

            if (My.MyProject.Computer.Ports.SerialPortNames.Count == 0)
            {
                Interaction.MsgBox("Arduinoが見つからない\rArduinoを接続し直してプログラムを再起動", Constants.vbExclamation, "ERROR");
                return;
            }

            // Makes up to eleven passes over all port names, since the device may not answer on
            // the first try.
            for (p = 0; (p <= 10); p += 1)
            {
                foreach (string pname in My.MyProject.Computer.Ports.SerialPortNames)
                {
                    SerialPort1.PortName = pname;
                    try
                    {
                        SerialPort1.Open();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // A port already in use throws here and is skipped rather than aborting
                        // the search.
                        continue;
                    }
                    buf_read_index = 0;
                    SerialPort1.DiscardInBuffer();
                    // The probe is sent twice; the one-second wait with DoEvents gives the receive
                    // thread time to see the 's' greeting and set server_connected.
                    SerialPort1.Write("S#S#");
                    System.Threading.Thread.Sleep(1000);
                    Application.DoEvents();
                    if (server_connected)
                    {
                        Button_connect.BackColor = System.Drawing.Color.LightGreen;
                        Button_connect.Text = pname;
                        return;
                    }
                    else
                    {
                        // Closed so the next candidate port can be tried with the same SerialPort1
                        // instance.
                        SerialPort1.Close();
                    }
                }
            }
            // Reached only when every pass fails; the log file stays open.
            Interaction.MsgBox("Wattmeterが見つからない\rArduinoを接続し直してプログラムを再起動", Constants.vbExclamation, "ERROR");
        }

        private void wattmeter_deactivate()
        {
            if (SerialPort1.IsOpen)
            {
                Button_connect.BackColor = System.Drawing.Color.LightCoral;
                Button_connect.Text = "----";
                // Sent only when the port is open; the pause lets the device finish and lets any
                // frames still arriving be written before the log closes.
                SerialPort1.Write("W#W#"); // Wattmeterに通信切断を通知
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000); // ファイル書きこままち
                Application.DoEvents();
            }
            if (file_opened)
            {
                // Marks the session end in raw.txt, distinguishable from data by the leading '@'.
                file.WriteLine("@************************************************");
                file.Close();
                file_opened = false;
            }
            // Runs even when the log was already closed, so an application exit after a
            // communication error and a later close both save state.
            set_ini();
            first_data = true;
        }

        /// <summary>
        /// Reads key,value lines as comma-separated fields and returns the first matching value; an
        /// existing file without the key yields an empty string.
        /// </summary>
        private string get_ini(string keyword)
        {
            string[] arr = new string[] { "", "" };
            string path;
            Microsoft.VisualBasic.FileIO.TextFieldParser fp;
            string str = "";

            path = AppDomain.CurrentDomain.BaseDirectory + @"\wattmeter.ini";
            if (System.IO.File.Exists(path))
            {
                fp = My.MyProject.Computer.FileSystem.OpenTextFieldParser(path, ",");
                while (!fp.EndOfData)
                {
                    arr = fp.ReadFields();
                    if (arr[0] == keyword)
                    {
                        str = arr[1];
                        break;
                    }
                }
                fp.Close();
            }
            else
            {
                switch (keyword)
                {
                    case "LAST_SEQ_NO":
                        str = "1";
                        break;
                    case "LAST_SEQ_TIME":
                        str = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                        break;
                }
            }
            return str;
        }

        private void set_ini()
        {
            System.IO.StreamWriter file;
            string path = AppDomain.CurrentDomain.BaseDirectory;

            // Skips writing until a record has been processed this run, so a session without data
            // keeps the previously saved values.
            if (last_seq_no_current != 0)
            {
                // Opened with append false, replacing the whole file with the two keys get_ini
                // reads.
                file = My.MyProject.Computer.FileSystem.OpenTextFileWriter(path + "\\wattmeter.ini", false);
                file.WriteLine("LAST_SEQ_NO," + last_seq_no_current);
                file.WriteLine("LAST_SEQ_TIME," + last_seq_datetime.ToString("yyyy/MM/dd HH:mm:ss"));
                file.Close();
            }
        }

        private void Form_main_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Deactivation also persists the sequence state, which is what lets the next launch
            // detect records missed while the program was closed.
            wattmeter_deactivate();
        }
    }

}
