/*
 * Drives a motor controller over a serial port by exchanging short byte frames, each ending in the
 * XOR checksum that BCC_CheckSum computes. The user picks a port and opens it with button1, which
 * enables two things: reading the stored parameters with a D0 D0 D0 request, and switching to
 * software control. Replies arrive in serialPort1_DataReceived. That handler re-runs itself on the
 * UI thread, appends the bytes as hex to ReceiveBox, and decodes them. A 33-byte D0 frame fills
 * the parameter panel, and an 8-byte E0 frame fills the software-control panel. write_param_Click
 * packs the parameter panel into a 32-byte E2 frame, and the cw, ccw, stop, sd, slider and Enter
 * handlers each send an 8-byte E0 command. State shared across handlers lives in open, soft_state,
 * language and the Enabled flags of the group boxes and buttons. Every send needs the port opened
 * first: a write on a closed port throws, and each handler catches it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace 电机控制软件
{
	/// <summary>
	/// Form1 的摘要说明。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set true only after button1 opens the port and false only in its close branch, and
		/// button1_Click branches on this flag rather than on serialPort1.IsOpen. The send handlers
		/// close the port on error without touching it, so after such an error it still reads true
		/// and the next click of button1 runs the close branch and resets the panels.
		/// </summary>
		bool open=false;

		private HandleInterfaceUpdataDelegate interfaceUpdataHandle;

        byte con_state = 0;
        /// <summary>
        /// Filled with bytes 1 to 31 of each accepted 33-byte D0 reply, which is the whole frame
        /// minus its header byte and its checksum byte.
        /// </summary>
        byte[] save_param = new byte[31];  //保存的参数数组
        /// <summary>
        /// Every message box and caption switch reads this value. It is changed only by cn_Click,
        /// which sets 0, and en_Click, which sets 1.
        /// </summary>
        byte language = 0;                    //软件语言  0中文 1English

        /// <summary>
        /// serialPort1 is constructed with this container, so disposing the container in Dispose
        /// also disposes the port.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Has the same signature as UpdateTextBox, which button1_Click wraps in an instance of
        /// this delegate each time it opens the port.
        /// </summary>
        public delegate void HandleInterfaceUpdataDelegate(string text);

        /// <summary>
        /// No port is opened here; Form1_Load fills the port list, and the port is opened only from
        /// button1_Click.
        /// </summary>
        public Form1()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // This is attached after InitializeComponent because soft_freq exists only once that
            // call has built it. Pressing Enter in the frequency box then sends a control frame.
            this.soft_freq.KeyDown += new KeyEventHandler(soft_freq_KeyDown); //软件控制频率值响应回车
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose; a finalizer call (disposing
			// false) goes straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.read_param = new System.Windows.Forms.Button();
			this.write_param = new System.Windows.Forms.Button();
			this.pictureBoxClosePort = new System.Windows.Forms.PictureBox();
			this.button2 = new System.Windows.Forms.Button();
			this.pictureBoxOpenPort = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBox2 = new System.Windows.Forms.ComboBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label17 = new System.Windows.Forms.Label();
			this.soft_con = new System.Windows.Forms.Button();
			this.auto_con = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.con_adr = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.soft_speed = new System.Windows.Forms.TextBox();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label22 = new System.Windows.Forms.Label();
			this.soft_freq = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.cw = new System.Windows.Forms.Button();
			this.sd = new System.Windows.Forms.Button();
			this.ccw = new System.Windows.Forms.Button();
			this.stop = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.time1 = new System.Windows.Forms.TextBox();
			this.time2 = new System.Windows.Forms.TextBox();
			this.time3 = new System.Windows.Forms.TextBox();
			this.time4 = new System.Windows.Forms.TextBox();
			this.time5 = new System.Windows.Forms.TextBox();
			this.time6 = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ReceiveBox = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cycle_num = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.stop_time = new System.Windows.Forms.TextBox();
			this.start_time = new System.Windows.Forms.TextBox();
			this.Addr = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.Freq = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.speed = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.trackBar7 = new System.Windows.Forms.TrackBar();
			this.unit6 = new System.Windows.Forms.ComboBox();
			this.unit5 = new System.Windows.Forms.ComboBox();
			this.unit4 = new System.Windows.Forms.ComboBox();
			this.unit3 = new System.Windows.Forms.ComboBox();
			this.unit2 = new System.Windows.Forms.ComboBox();
			this.unit1 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.state6 = new System.Windows.Forms.ComboBox();
			this.state5 = new System.Windows.Forms.ComboBox();
			this.state4 = new System.Windows.Forms.ComboBox();
			this.state3 = new System.Windows.Forms.ComboBox();
			this.state2 = new System.Windows.Forms.ComboBox();
			this.state1 = new System.Windows.Forms.ComboBox();
			this.condition6 = new System.Windows.Forms.CheckBox();
			this.condition5 = new System.Windows.Forms.CheckBox();
			this.condition4 = new System.Windows.Forms.CheckBox();
			this.condition3 = new System.Windows.Forms.CheckBox();
			this.condition2 = new System.Windows.Forms.CheckBox();
			this.condition1 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.button11 = new System.Windows.Forms.Button();
			this.cn = new System.Windows.Forms.Button();
			this.en = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxClosePort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenPort)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar7)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Silver;
			this.groupBox1.Controls.Add(this.read_param);
			this.groupBox1.Controls.Add(this.write_param);
			this.groupBox1.Controls.Add(this.pictureBoxClosePort);
			this.groupBox1.Controls.Add(this.button2);
			this.groupBox1.Controls.Add(this.pictureBoxOpenPort);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.button1);
			this.groupBox1.Controls.Add(this.comboBox2);
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox1.Location = new System.Drawing.Point(6, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(154, 238);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "串口设置";
			// 
			// read_param
			// 
			this.read_param.Enabled = false;
			this.read_param.Location = new System.Drawing.Point(16, 147);
			this.read_param.Name = "read_param";
			this.read_param.Size = new System.Drawing.Size(117, 36);
			this.read_param.TabIndex = 54;
			this.read_param.Text = "读取参数";
			this.read_param.UseVisualStyleBackColor = true;
			this.read_param.Click += new System.EventHandler(this.read_param_Click);
			// 
			// write_param
			// 
			this.write_param.Enabled = false;
			this.write_param.Location = new System.Drawing.Point(16, 189);
			this.write_param.Name = "write_param";
			this.write_param.Size = new System.Drawing.Size(117, 37);
			this.write_param.TabIndex = 52;
			this.write_param.Text = "写入参数";
			this.write_param.UseVisualStyleBackColor = true;
			this.write_param.Click += new System.EventHandler(this.write_param_Click);
			// 
			// pictureBoxClosePort
			// 
			this.pictureBoxClosePort.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxClosePort.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxClosePort.Image")));
			this.pictureBoxClosePort.Location = new System.Drawing.Point(80, 86);
			this.pictureBoxClosePort.Name = "pictureBoxClosePort";
			this.pictureBoxClosePort.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxClosePort.TabIndex = 16;
			this.pictureBoxClosePort.TabStop = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(16, 115);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(57, 26);
			this.button2.TabIndex = 5;
			this.button2.Text = "刷新";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// pictureBoxOpenPort
			// 
			this.pictureBoxOpenPort.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxOpenPort.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOpenPort.Image")));
			this.pictureBoxOpenPort.Location = new System.Drawing.Point(80, 86);
			this.pictureBoxOpenPort.Name = "pictureBoxOpenPort";
			this.pictureBoxOpenPort.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxOpenPort.TabIndex = 4;
			this.pictureBoxOpenPort.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(17, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "串口状态：";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(83, 115);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(53, 26);
			this.button1.TabIndex = 2;
			this.button1.Text = "打开";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// comboBox2
			// 
			this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox2.Enabled = false;
			this.comboBox2.FormattingEnabled = true;
			this.comboBox2.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200"});
			this.comboBox2.Location = new System.Drawing.Point(67, 52);
			this.comboBox2.Name = "comboBox2";
			this.comboBox2.Size = new System.Drawing.Size(66, 20);
			this.comboBox2.TabIndex = 1;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(67, 22);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(66, 20);
			this.comboBox1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "波特率：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "串口号：";
			// 
			// serialPort1
			// 
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Silver;
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.soft_con);
			this.groupBox2.Controls.Add(this.auto_con);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Enabled = false;
			this.groupBox2.Location = new System.Drawing.Point(6, 256);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(154, 131);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "状态";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 43);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(113, 12);
			this.label17.TabIndex = 2;
			this.label17.Text = "自动控制或手动控制";
			// 
			// soft_con
			// 
			this.soft_con.Enabled = false;
			this.soft_con.Location = new System.Drawing.Point(83, 70);
			this.soft_con.Name = "soft_con";
			this.soft_con.Size = new System.Drawing.Size(65, 54);
			this.soft_con.TabIndex = 1;
			this.soft_con.Text = "软件控制";
			this.soft_con.UseVisualStyleBackColor = true;
			this.soft_con.Click += new System.EventHandler(this.soft_con_Click);
			// 
			// auto_con
			// 
			this.auto_con.Location = new System.Drawing.Point(6, 70);
			this.auto_con.Name = "auto_con";
			this.auto_con.Size = new System.Drawing.Size(76, 54);
			this.auto_con.TabIndex = 1;
			this.auto_con.Text = "自动控制            手动控制";
			this.auto_con.UseVisualStyleBackColor = true;
			this.auto_con.Click += new System.EventHandler(this.auto_con_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 20);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 0;
			this.label16.Text = "控制状态：";
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.Silver;
			this.groupBox3.Controls.Add(this.con_adr);
			this.groupBox3.Controls.Add(this.label25);
			this.groupBox3.Controls.Add(this.soft_speed);
			this.groupBox3.Controls.Add(this.trackBar1);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.soft_freq);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this.cw);
			this.groupBox3.Controls.Add(this.sd);
			this.groupBox3.Controls.Add(this.ccw);
			this.groupBox3.Controls.Add(this.stop);
			this.groupBox3.Enabled = false;
			this.groupBox3.Location = new System.Drawing.Point(166, 351);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(489, 113);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "软件控制";
			// 
			// con_adr
			// 
			this.con_adr.Location = new System.Drawing.Point(81, 65);
			this.con_adr.MaxLength = 3;
			this.con_adr.Name = "con_adr";
			this.con_adr.Size = new System.Drawing.Size(56, 21);
			this.con_adr.TabIndex = 54;
			this.con_adr.Text = "0";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label25.Location = new System.Drawing.Point(6, 65);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(40, 16);
			this.label25.TabIndex = 53;
			this.label25.Text = "地址";
			// 
			// soft_speed
			// 
			this.soft_speed.Location = new System.Drawing.Point(189, 24);
			this.soft_speed.MaxLength = 3;
			this.soft_speed.Name = "soft_speed";
			this.soft_speed.ReadOnly = true;
			this.soft_speed.Size = new System.Drawing.Size(52, 21);
			this.soft_speed.TabIndex = 52;
			this.soft_speed.Text = "0";
			// 
			// trackBar1
			// 
			this.trackBar1.Location = new System.Drawing.Point(258, 20);
			this.trackBar1.Maximum = 100;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(222, 45);
			this.trackBar1.TabIndex = 52;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label22.Location = new System.Drawing.Point(140, 24);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(40, 16);
			this.label22.TabIndex = 52;
			this.label22.Text = "转速";
			// 
			// soft_freq
			// 
			this.soft_freq.Location = new System.Drawing.Point(81, 24);
			this.soft_freq.MaxLength = 5;
			this.soft_freq.Name = "soft_freq";
			this.soft_freq.Size = new System.Drawing.Size(56, 21);
			this.soft_freq.TabIndex = 52;
			this.soft_freq.Text = "300";
			this.soft_freq.TextChanged += new System.EventHandler(this.soft_freq_TextChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label21.Location = new System.Drawing.Point(6, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(72, 16);
			this.label21.TabIndex = 43;
			this.label21.Text = "频率(Hz)";
			// 
			// cw
			// 
			this.cw.BackColor = System.Drawing.Color.Transparent;
			this.cw.Location = new System.Drawing.Point(178, 63);
			this.cw.Name = "cw";
			this.cw.Size = new System.Drawing.Size(63, 33);
			this.cw.TabIndex = 6;
			this.cw.Text = "正转";
			this.cw.UseVisualStyleBackColor = false;
			this.cw.Click += new System.EventHandler(this.cw_Click);
			// 
			// sd
			// 
			this.sd.Location = new System.Drawing.Point(414, 63);
			this.sd.Name = "sd";
			this.sd.Size = new System.Drawing.Size(66, 33);
			this.sd.TabIndex = 6;
			this.sd.Text = "刹车";
			this.sd.UseVisualStyleBackColor = true;
			this.sd.Click += new System.EventHandler(this.sd_Click);
			// 
			// ccw
			// 
			this.ccw.Location = new System.Drawing.Point(258, 63);
			this.ccw.Name = "ccw";
			this.ccw.Size = new System.Drawing.Size(62, 34);
			this.ccw.TabIndex = 5;
			this.ccw.Text = "反转";
			this.ccw.UseVisualStyleBackColor = true;
			this.ccw.Click += new System.EventHandler(this.ccw_Click);
			// 
			// stop
			// 
			this.stop.Location = new System.Drawing.Point(339, 64);
			this.stop.Name = "stop";
			this.stop.Size = new System.Drawing.Size(57, 31);
			this.stop.TabIndex = 4;
			this.stop.Text = "停止";
			this.stop.UseVisualStyleBackColor = true;
			this.stop.Click += new System.EventHandler(this.stop_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(243, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 9;
			this.label4.Text = "条件";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(367, 17);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 12);
			this.label10.TabIndex = 10;
			this.label10.Text = "时间";
			// 
			// time1
			// 
			this.time1.Location = new System.Drawing.Point(369, 40);
			this.time1.MaxLength = 5;
			this.time1.Name = "time1";
			this.time1.Size = new System.Drawing.Size(43, 21);
			this.time1.TabIndex = 11;
			// 
			// time2
			// 
			this.time2.Location = new System.Drawing.Point(369, 75);
			this.time2.MaxLength = 5;
			this.time2.Name = "time2";
			this.time2.Size = new System.Drawing.Size(43, 21);
			this.time2.TabIndex = 11;
			// 
			// time3
			// 
			this.time3.Location = new System.Drawing.Point(369, 108);
			this.time3.MaxLength = 5;
			this.time3.Name = "time3";
			this.time3.Size = new System.Drawing.Size(43, 21);
			this.time3.TabIndex = 11;
			// 
			// time4
			// 
			this.time4.Location = new System.Drawing.Point(369, 141);
			this.time4.MaxLength = 5;
			this.time4.Name = "time4";
			this.time4.Size = new System.Drawing.Size(43, 21);
			this.time4.TabIndex = 11;
			// 
			// time5
			// 
			this.time5.Location = new System.Drawing.Point(369, 172);
			this.time5.MaxLength = 5;
			this.time5.Name = "time5";
			this.time5.Size = new System.Drawing.Size(43, 21);
			this.time5.TabIndex = 11;
			// 
			// time6
			// 
			this.time6.Location = new System.Drawing.Point(369, 209);
			this.time6.MaxLength = 5;
			this.time6.Name = "time6";
			this.time6.Size = new System.Drawing.Size(43, 21);
			this.time6.TabIndex = 11;
			// 
			// groupBox4
			// 
			this.groupBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.groupBox4.Controls.Add(this.ReceiveBox);
			this.groupBox4.Location = new System.Drawing.Point(166, 12);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(489, 84);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "接收区";
			// 
			// ReceiveBox
			// 
			this.ReceiveBox.AllowDrop = true;
			this.ReceiveBox.Location = new System.Drawing.Point(9, 20);
			this.ReceiveBox.Multiline = true;
			this.ReceiveBox.Name = "ReceiveBox";
			this.ReceiveBox.ReadOnly = true;
			this.ReceiveBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ReceiveBox.Size = new System.Drawing.Size(471, 58);
			this.ReceiveBox.TabIndex = 0;
			this.ReceiveBox.TextChanged += new System.EventHandler(this.ReceiveBox_TextChanged);
			// 
			// groupBox5
			// 
			this.groupBox5.BackColor = System.Drawing.Color.Silver;
			this.groupBox5.Controls.Add(this.cycle_num);
			this.groupBox5.Controls.Add(this.label20);
			this.groupBox5.Controls.Add(this.label19);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.stop_time);
			this.groupBox5.Controls.Add(this.start_time);
			this.groupBox5.Controls.Add(this.Addr);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.Freq);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.label9);
			this.groupBox5.Controls.Add(this.speed);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.trackBar7);
			this.groupBox5.Controls.Add(this.unit6);
			this.groupBox5.Controls.Add(this.unit5);
			this.groupBox5.Controls.Add(this.unit4);
			this.groupBox5.Controls.Add(this.unit3);
			this.groupBox5.Controls.Add(this.unit2);
			this.groupBox5.Controls.Add(this.unit1);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.state6);
			this.groupBox5.Controls.Add(this.state5);
			this.groupBox5.Controls.Add(this.state4);
			this.groupBox5.Controls.Add(this.state3);
			this.groupBox5.Controls.Add(this.state2);
			this.groupBox5.Controls.Add(this.state1);
			this.groupBox5.Controls.Add(this.condition6);
			this.groupBox5.Controls.Add(this.condition5);
			this.groupBox5.Controls.Add(this.condition4);
			this.groupBox5.Controls.Add(this.condition3);
			this.groupBox5.Controls.Add(this.condition2);
			this.groupBox5.Controls.Add(this.condition1);
			this.groupBox5.Controls.Add(this.label10);
			this.groupBox5.Controls.Add(this.time6);
			this.groupBox5.Controls.Add(this.time5);
			this.groupBox5.Controls.Add(this.time4);
			this.groupBox5.Controls.Add(this.time3);
			this.groupBox5.Controls.Add(this.label4);
			this.groupBox5.Controls.Add(this.time2);
			this.groupBox5.Controls.Add(this.time1);
			this.groupBox5.Controls.Add(this.label11);
			this.groupBox5.Enabled = false;
			this.groupBox5.Location = new System.Drawing.Point(166, 102);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(489, 243);
			this.groupBox5.TabIndex = 13;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "参数设置";
			// 
			// cycle_num
			// 
			this.cycle_num.Location = new System.Drawing.Point(215, 209);
			this.cycle_num.MaxLength = 2;
			this.cycle_num.Name = "cycle_num";
			this.cycle_num.Size = new System.Drawing.Size(37, 21);
			this.cycle_num.TabIndex = 52;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.Location = new System.Drawing.Point(148, 57);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(104, 16);
			this.label20.TabIndex = 51;
			this.label20.Text = "(200-2000ms)";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label19.Location = new System.Drawing.Point(148, 17);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(64, 16);
			this.label19.TabIndex = 50;
			this.label19.Text = "(0-255)";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label18.Location = new System.Drawing.Point(148, 91);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(104, 16);
			this.label18.TabIndex = 48;
			this.label18.Text = "(200-2000ms)";
			// 
			// stop_time
			// 
			this.stop_time.Enabled = false;
			this.stop_time.Location = new System.Drawing.Point(84, 88);
			this.stop_time.MaxLength = 4;
			this.stop_time.Name = "stop_time";
			this.stop_time.Size = new System.Drawing.Size(55, 21);
			this.stop_time.TabIndex = 47;
			// 
			// start_time
			// 
			this.start_time.Enabled = false;
			this.start_time.Location = new System.Drawing.Point(84, 52);
			this.start_time.MaxLength = 4;
			this.start_time.Name = "start_time";
			this.start_time.Size = new System.Drawing.Size(56, 21);
			this.start_time.TabIndex = 46;
			// 
			// Addr
			// 
			this.Addr.Location = new System.Drawing.Point(84, 14);
			this.Addr.MaxLength = 3;
			this.Addr.Name = "Addr";
			this.Addr.Size = new System.Drawing.Size(58, 21);
			this.Addr.TabIndex = 45;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label15.Location = new System.Drawing.Point(6, 17);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(72, 16);
			this.label15.TabIndex = 44;
			this.label15.Text = "模块地址";
			// 
			// Freq
			// 
			this.Freq.AcceptsTab = true;
			this.Freq.Location = new System.Drawing.Point(82, 206);
			this.Freq.MaxLength = 5;
			this.Freq.Name = "Freq";
			this.Freq.Size = new System.Drawing.Size(58, 21);
			this.Freq.TabIndex = 43;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(6, 211);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 16);
			this.label14.TabIndex = 42;
			this.label14.Text = "频率(Hz)";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label13.Location = new System.Drawing.Point(6, 93);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 16);
			this.label13.TabIndex = 39;
			this.label13.Text = "停止时间";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label12.Location = new System.Drawing.Point(6, 57);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 16);
			this.label12.TabIndex = 38;
			this.label12.Text = "启动时间";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.Location = new System.Drawing.Point(140, 132);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(80, 16);
			this.label9.TabIndex = 37;
			this.label9.Text = "（0-100）";
			// 
			// speed
			// 
			this.speed.Location = new System.Drawing.Point(82, 127);
			this.speed.MaxLength = 3;
			this.speed.Name = "speed";
			this.speed.ReadOnly = true;
			this.speed.Size = new System.Drawing.Size(57, 21);
			this.speed.TabIndex = 36;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.Location = new System.Drawing.Point(6, 132);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 16);
			this.label8.TabIndex = 35;
			this.label8.Text = "电机转速";
			// 
			// trackBar7
			// 
			this.trackBar7.Location = new System.Drawing.Point(9, 164);
			this.trackBar7.Maximum = 100;
			this.trackBar7.Name = "trackBar7";
			this.trackBar7.Size = new System.Drawing.Size(232, 45);
			this.trackBar7.TabIndex = 34;
			this.trackBar7.Scroll += new System.EventHandler(this.trackBar7_Scroll);
			// 
			// unit6
			// 
			this.unit6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit6.FormattingEnabled = true;
			this.unit6.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit6.Location = new System.Drawing.Point(417, 210);
			this.unit6.Name = "unit6";
			this.unit6.Size = new System.Drawing.Size(66, 20);
			this.unit6.TabIndex = 33;
			// 
			// unit5
			// 
			this.unit5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit5.FormattingEnabled = true;
			this.unit5.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit5.Location = new System.Drawing.Point(417, 171);
			this.unit5.Name = "unit5";
			this.unit5.Size = new System.Drawing.Size(66, 20);
			this.unit5.TabIndex = 32;
			// 
			// unit4
			// 
			this.unit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit4.FormattingEnabled = true;
			this.unit4.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit4.Location = new System.Drawing.Point(417, 141);
			this.unit4.Name = "unit4";
			this.unit4.Size = new System.Drawing.Size(66, 20);
			this.unit4.TabIndex = 31;
			// 
			// unit3
			// 
			this.unit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit3.FormattingEnabled = true;
			this.unit3.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit3.Location = new System.Drawing.Point(417, 111);
			this.unit3.Name = "unit3";
			this.unit3.Size = new System.Drawing.Size(66, 20);
			this.unit3.TabIndex = 30;
			// 
			// unit2
			// 
			this.unit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit2.FormattingEnabled = true;
			this.unit2.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit2.Location = new System.Drawing.Point(417, 76);
			this.unit2.Name = "unit2";
			this.unit2.Size = new System.Drawing.Size(66, 20);
			this.unit2.TabIndex = 29;
			// 
			// unit1
			// 
			this.unit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.unit1.FormattingEnabled = true;
			this.unit1.Items.AddRange(new object[] {
            "秒",
            "分",
            "时"});
			this.unit1.Location = new System.Drawing.Point(417, 41);
			this.unit1.Name = "unit1";
			this.unit1.Size = new System.Drawing.Size(66, 20);
			this.unit1.TabIndex = 28;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(423, 17);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 12);
			this.label7.TabIndex = 27;
			this.label7.Text = "单位";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(148, 210);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 24;
			this.label5.Text = "循环次数";
			// 
			// state6
			// 
			this.state6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state6.FormattingEnabled = true;
			this.state6.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state6.Location = new System.Drawing.Point(289, 209);
			this.state6.Name = "state6";
			this.state6.Size = new System.Drawing.Size(74, 20);
			this.state6.TabIndex = 23;
			// 
			// state5
			// 
			this.state5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state5.FormattingEnabled = true;
			this.state5.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state5.Location = new System.Drawing.Point(289, 173);
			this.state5.Name = "state5";
			this.state5.Size = new System.Drawing.Size(74, 20);
			this.state5.TabIndex = 22;
			// 
			// state4
			// 
			this.state4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state4.FormattingEnabled = true;
			this.state4.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state4.Location = new System.Drawing.Point(289, 140);
			this.state4.Name = "state4";
			this.state4.Size = new System.Drawing.Size(74, 20);
			this.state4.TabIndex = 21;
			// 
			// state3
			// 
			this.state3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state3.FormattingEnabled = true;
			this.state3.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state3.Location = new System.Drawing.Point(289, 108);
			this.state3.Name = "state3";
			this.state3.Size = new System.Drawing.Size(74, 20);
			this.state3.TabIndex = 20;
			// 
			// state2
			// 
			this.state2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state2.FormattingEnabled = true;
			this.state2.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state2.Location = new System.Drawing.Point(289, 75);
			this.state2.Name = "state2";
			this.state2.Size = new System.Drawing.Size(74, 20);
			this.state2.TabIndex = 19;
			// 
			// state1
			// 
			this.state1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.state1.FormattingEnabled = true;
			this.state1.Items.AddRange(new object[] {
            "正转",
            "反转",
            "停止"});
			this.state1.Location = new System.Drawing.Point(289, 41);
			this.state1.Name = "state1";
			this.state1.Size = new System.Drawing.Size(74, 20);
			this.state1.TabIndex = 18;
			// 
			// condition6
			// 
			this.condition6.AutoSize = true;
			this.condition6.Location = new System.Drawing.Point(268, 212);
			this.condition6.Name = "condition6";
			this.condition6.Size = new System.Drawing.Size(15, 14);
			this.condition6.TabIndex = 17;
			this.condition6.UseVisualStyleBackColor = true;
			// 
			// condition5
			// 
			this.condition5.AutoSize = true;
			this.condition5.Location = new System.Drawing.Point(268, 179);
			this.condition5.Name = "condition5";
			this.condition5.Size = new System.Drawing.Size(15, 14);
			this.condition5.TabIndex = 16;
			this.condition5.UseVisualStyleBackColor = true;
			// 
			// condition4
			// 
			this.condition4.AutoSize = true;
			this.condition4.Location = new System.Drawing.Point(268, 143);
			this.condition4.Name = "condition4";
			this.condition4.Size = new System.Drawing.Size(15, 14);
			this.condition4.TabIndex = 15;
			this.condition4.UseVisualStyleBackColor = true;
			// 
			// condition3
			// 
			this.condition3.AutoSize = true;
			this.condition3.Location = new System.Drawing.Point(268, 114);
			this.condition3.Name = "condition3";
			this.condition3.Size = new System.Drawing.Size(15, 14);
			this.condition3.TabIndex = 14;
			this.condition3.UseVisualStyleBackColor = true;
			// 
			// condition2
			// 
			this.condition2.AutoSize = true;
			this.condition2.Location = new System.Drawing.Point(268, 79);
			this.condition2.Name = "condition2";
			this.condition2.Size = new System.Drawing.Size(15, 14);
			this.condition2.TabIndex = 13;
			this.condition2.UseVisualStyleBackColor = true;
			// 
			// condition1
			// 
			this.condition1.AutoSize = true;
			this.condition1.Location = new System.Drawing.Point(268, 41);
			this.condition1.Name = "condition1";
			this.condition1.Size = new System.Drawing.Size(15, 14);
			this.condition1.TabIndex = 12;
			this.condition1.UseVisualStyleBackColor = true;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(312, 17);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 12);
			this.label11.TabIndex = 10;
			this.label11.Text = "状态";
			// 
			// button11
			// 
			this.button11.Location = new System.Drawing.Point(6, 393);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(144, 32);
			this.button11.TabIndex = 14;
			this.button11.Text = "查看支持型号";
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// cn
			// 
			this.cn.Enabled = false;
			this.cn.Location = new System.Drawing.Point(5, 431);
			this.cn.Name = "cn";
			this.cn.Size = new System.Drawing.Size(68, 33);
			this.cn.TabIndex = 15;
			this.cn.Text = "中文";
			this.cn.UseVisualStyleBackColor = true;
			this.cn.Click += new System.EventHandler(this.cn_Click);
			// 
			// en
			// 
			this.en.Location = new System.Drawing.Point(80, 431);
			this.en.Name = "en";
			this.en.Size = new System.Drawing.Size(68, 33);
			this.en.TabIndex = 16;
			this.en.Text = "English";
			this.en.UseVisualStyleBackColor = true;
			this.en.Click += new System.EventHandler(this.en_Click);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(659, 464);
			this.Controls.Add(this.en);
			this.Controls.Add(this.cn);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.button11);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "电机控制软件 V1.3       ";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxClosePort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenPort)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar7)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        private GroupBox groupBox1;
        private Button button2;
        private PictureBox pictureBoxOpenPort;
        private Label label3;
        private Button button1;
        /// <summary>
        /// Baud-rate list. The designer disables it, and it is enabled only in the close branch of
        /// button1_Click, so the first open always uses the 9600 that Form1_Load selects.
        /// </summary>
        private ComboBox comboBox2;
        /// <summary>
        /// Port-name list, filled from SerialPort.GetPortNames. It is disabled after a valid
        /// parameter read and re-enabled when the port is closed.
        /// </summary>
        private ComboBox comboBox1;
        private Label label2;
        private Label label1;
        /// <summary>
        /// RtsEnable and ReceivedBytesThreshold are set in Form1_Load, and BaudRate and PortName in
        /// button1_Click just before Open. DataReceived is routed to serialPort1_DataReceived.
        /// </summary>
        private SerialPort serialPort1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Label label4;
        private Label label10;
        private TextBox time1;
        private TextBox time2;
        private TextBox time3;
        private TextBox time4;
        private TextBox time5;
        private TextBox time6;
        private Label label17;
        private Button soft_con;
        private Button auto_con;
        private Label label16;
        private GroupBox groupBox4;
        private TextBox ReceiveBox;
        private GroupBox groupBox5;
        private Button stop;
        private Button ccw;
        private Button sd;
        private Button cw;
        private ComboBox state1;
        private CheckBox condition6;
        private CheckBox condition5;
        private CheckBox condition4;
        private CheckBox condition3;
        private CheckBox condition2;
        private CheckBox condition1;
        private Label label11;
        private ComboBox state6;
        private ComboBox state5;
        private ComboBox state4;
        private ComboBox state3;
        private ComboBox state2;
        private Label label5;
        private Button button11;
        private TextBox speed;
        private Label label8;
        /// <summary>
        /// Range 0 to 100. Together with a D0 reply it is the only way to change the read-only
        /// speed box, whose text write_param_Click sends.
        /// </summary>
        private TrackBar trackBar7;
        private ComboBox unit6;
        private ComboBox unit5;
        private ComboBox unit4;
        private ComboBox unit3;
        private ComboBox unit2;
        private ComboBox unit1;
        private Label label7;
        private PictureBox pictureBoxClosePort;
        private Label label13;
        private Label label12;
        private TextBox Freq;
        private Label label14;
        private Label label15;
        private TextBox Addr;
        private Label label18;
        private TextBox stop_time;
        private TextBox start_time;
        private Label label19;
        private Button read_param;
        private Button write_param;
        /// <summary>
        /// Range 0 to 100. It mirrors into soft_speed and sends a command on every scroll while the
        /// port is open.
        /// </summary>
        private TrackBar trackBar1;
        private Label label22;
        private TextBox soft_freq;
        private Label label21;
        private Label label20;
        private TextBox soft_speed;
        /// <summary>
        /// Address placed in every E0 command from the control buttons and matched against incoming
        /// E0 replies. MaxLength 3 allows up to 999, which the senders cap at 255.
        /// </summary>
        private TextBox con_adr;
        private Label label25;
        private Label label9;
        private TextBox cycle_num;
        /// <summary>
        /// Last motor state reported by the controller: 0 is forward, 1 reverse, 2 stop and 3
        /// brake, as the colour switch in serialPort1_DataReceived shows. It starts at 2 and is
        /// reset to 2 whenever software control is left. It is overwritten by byte 2 of each
        /// accepted E0 reply, and trackBar1_Scroll and the Enter key send it unchanged.
        /// </summary>
        byte soft_state = 2;
        private Button cn;
        private Button en;

        /// <summary>  
        /// 变量值求校验和  
        /// </summary>  
        /// <param name="buf"></param> 被校验的数组常量，必要时在方法内复制一下  
        /// <param name="len"></param> 被校验数据的长度  
        /// <returns></returns>  
        static byte BCC_CheckSum(byte[] buf, int len)
        {
            // XOR of buf[0] through buf[len-1]. Because k starts at 0, a len of 0 returns 0, and a
            // len larger than the array throws IndexOutOfRangeException. Example: soft_con_Click
            // with the slider at 50 and frequency 300 builds E0 00 02 00 32 01 2C, and the XOR
            // gives E0, E2, E2, D0, D1 and finally FD, so the frame sent is E0 00 02 00 32 01 2C
            // FD.
            byte k = 0;
            for (int i = 0; i < len; i++)
            {
                k ^= buf[i];   // i从0开始，对控制板写入时一般为数据第1位开始，读取是根据返回的数据长度，排除帧头和最后一位后计算  
            }
            // Senders store this value in buf[len]; the receiver compares it with the last byte of
            // the frame.
            return k;
        }

        /// <summary>
        /// Runs once when the form first loads, before the user can click anything.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
		{
            string[] str = SerialPort.GetPortNames();  //获取串口名称

            comboBox1.Items.AddRange(str);
            // RtsEnable and the threshold are set only in this branch. If no port exists at
            // startup they are never set, even when button2 later finds one.
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
                serialPort1.RtsEnable = true; 
                serialPort1.ReceivedBytesThreshold = 1;
            }
            else
            {
                if (language==0)
                    MessageBox.Show("未检测到串口");
                else
                    MessageBox.Show("Serial port not detected");
            }

            pictureBoxClosePort.Visible = true;  //串口状态信号灯
            pictureBoxOpenPort.Visible = false;
            // A chained assignment: SelectedIndex 6 selects "9600", the seventh item, and the
            // value 6 itself is stored in BaudRate. The port is opened only in button1_Click,
            // which first replaces BaudRate with the parsed text of comboBox2.
            serialPort1.BaudRate = comboBox2.SelectedIndex = 6;
            // The slider starts at 0, so the speed box shows 0 until the slider moves or a
            // parameter reply arrives.
            speed.Text = trackBar7.Value.ToString();   //文本框的值为滚动条的值
        }

        /// <summary>
        /// Appends without adding a separator, so any spacing has to be in text. The
        /// ReceiveBox_TextChanged handler then scrolls to the end.
        /// </summary>
        private void UpdateTextBox(String text)
        {
            ReceiveBox.Text += text;  //接收区显示接收到数据
        }

        /// <summary>
        /// Rebuilds the port list from scratch. button2 is disabled while the port is open, so the
        /// list cannot change under an open port.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string[] str = SerialPort.GetPortNames();
            // Clearing first keeps ports that have disappeared from lingering in the list.
            comboBox1.Items.Clear();
            comboBox1.Items.AddRange(str);
            if (comboBox1.Items.Count > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
            else
            {
                if (language == 0)
                    MessageBox.Show("未检测到串口");
                else
                    MessageBox.Show("Serial port not detected");
            }
        }

        /// <summary>
        /// Opens or closes the port depending on open, and switches the panels to match the result.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!open)  //串口关闭状态
            {
               // Rebound on every open; the new delegate simply replaces the previous one.
               this.interfaceUpdataHandle = new HandleInterfaceUpdataDelegate(this.UpdateTextBox);  //加载串口数据接收信号绑定
               // If the port is somehow still open while open is false, the handler warns and
               // stops without touching the settings.
               if (serialPort1.IsOpen)  //判断串口是否打开
               {
                   if (language == 0)
                       MessageBox.Show("串口已经打开", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  //打开关闭串口提示框
                   else
                       MessageBox.Show("Serial port is already open", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   return;
               }

                //选择的串口和波特率为空时
                if (comboBox1.Text == string.Empty)  //判断串口是否选择
               {
                   if (language == 0)
                       MessageBox.Show("请选择串口", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   else
                       MessageBox.Show("Please select serial port", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   return;
               }
               else if (comboBox2.Text == string.Empty)
               {
                   if (language == 0)
                       MessageBox.Show("请选择波特率", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   else
                       MessageBox.Show("Please select the baud rate", "Prompt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                   return;
               }

               // comboBox2 is a drop-down list of numeric strings, so once the empty check has
               // passed the parse succeeds. This line is outside the try block below.
               serialPort1.BaudRate = int.Parse(comboBox2.Text);
               try
               {
                   // Text was checked to be non-empty, so SelectedItem is set here. Open throws
                   // for a busy or vanished port, and control then moves to the catch block.
                   serialPort1.PortName = comboBox1.SelectedItem.ToString();  //设置串口属性
                   serialPort1.Open();          //打开串口
               }                                       //打开串口失败语句
               catch (Exception Ex)
               {
                   try
                   {
                       // If opening fails, the error is shown, the next port in the list is
                       // selected and the window stays closed, so the next click tries that port.
                       // Past the end, the setter throws ArgumentOutOfRangeException and the first
                       // port is selected instead.
                       comboBox1.SelectedIndex = comboBox1.SelectedIndex + 1;  //如果选择的串口不能打开则选择下一个串口
                   }
                   catch
                   {
                       comboBox1.SelectedIndex = 0;
                   }
                   // Closing a port that failed to open leaves it in the closed state that the
                   // rest of the form expects.
                   serialPort1.Close();
                   if (language == 0)
                       MessageBox.Show(Ex.ToString(), "错误");
                   else
                       MessageBox.Show(Ex.ToString(), "Error");
                   return;
               }


               // Reached only after Open succeeded.
               if (language == 0)
                   button1.Text = "关闭";
               else
                   button1.Text = "close";
               pictureBoxClosePort.Visible = false;
                pictureBoxOpenPort.Visible = true;

                // After opening, only reading parameters and entering software control are
                // offered. write_param and the parameter panel stay disabled until a valid D0
                // reply arrives, and the software panel until soft_con is clicked.
                button2.Enabled = false;
                read_param.Enabled = true;
                groupBox2.Enabled = true;
                auto_con.Enabled = false;
                soft_con.Enabled = true;
                groupBox3.Enabled = false;

                // Set last, so a failed open leaves the flag false.
                open = true;
            }                             //在串口打开状态时还有UI界面的控件设置
            else
            {
                try
                {
                    // soft_con is disabled only by soft_con_Click, so this branch runs when
                    // software control is still active. The exit frame is sent before closing, so
                    // the controller is not left in software mode.
                    if (!soft_con.Enabled)
                    {
                        soft_state = 2;
                        cw.BackColor = Color.Silver;
                        ccw.BackColor = Color.Silver;
                        stop.BackColor = Color.Silver;
                        sd.BackColor = Color.Silver;
                        // This is the same three-byte exit frame that auto_con_Click sends.
                        byte[] buf = new byte[10];

                        //发送3个0xE0退出软件控制
                        buf[0] = 0xE0;
                        buf[1] = 0xE0;
                        buf[2] = 0xE0;
                        // A send that failed may have closed the port already; it closes anyway.
                        try
                        {
                            this.serialPort1.Write(buf, 0, 3);   //发送3个0xE0关闭软件控制
                        }
                        catch
                        { }
                    }

                    // Closing a port that an earlier send error already closed raises no error, so
                    // the UI reset below still runs.
                    serialPort1.Close(); //关闭串口
                    if (language == 0)
                        button1.Text = "打开";
                    else
                        button1.Text = "open";

                    pictureBoxClosePort.Visible = true;
                    pictureBoxOpenPort.Visible = false;
                    open = false;

                    // Returns every panel to its state before the port was opened. comboBox2
                    // becomes selectable here for the first time, so later opens can use other
                    // baud rates.
                    groupBox2.Enabled = false;
                    groupBox3.Enabled = false;

                    groupBox5.Enabled = false;  //参数设置不可控状态

                    // comboBox1 is disabled after a parameter read and comboBox2 by the designer;
                    // both are re-enabled here.
                    comboBox1.Enabled = true;
                    comboBox2.Enabled = true;
                    button2.Enabled = true;

                    read_param.Enabled = false;

                    auto_con.Enabled = false;
                    soft_con.Enabled = true;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Only mirrors the slider into the speed box; nothing is sent. The value reaches the
        /// controller when write_param_Click is clicked.
        /// </summary>
        private void trackBar7_Scroll(object sender, EventArgs e)     //滚动条事件
        {
			// With the port closed the slider still moves, but the box keeps its old value.
			if (serialPort1.IsOpen)
			{
				try
				{
					speed.Text = trackBar7.Value.ToString();  //改变Text文本框中的值为滚动条中的int值
				}
				catch
				{ }
			}
        }

        /*******************Receive_Data***********************/
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Appending to a null string with += works, and the byte loop below starts from here.
            string sRecTemp=null;
            // ReceivedBytesThreshold is 1, so this event fires on the first byte. The 100 ms pause
            // lets the rest of a frame arrive, so that one Read normally gets the whole 33- or
            // 8-byte reply. A frame split across two events fails the length checks below and is
            // only shown in ReceiveBox. The event comes on a port thread; after the pause the
            // handler runs again on the UI thread, which owns the controls it updates.
            if (InvokeRequired)
            {
                Thread.Sleep(100);   //防止数据还未接收完
                BeginInvoke(new SerialDataReceivedEventHandler(serialPort1_DataReceived), sender, e);
                return;
            }
            byte ssum;
            int m;
            int i;

            // Sized from the bytes waiting when this runs on the UI thread. If an earlier queued
            // call already drained the buffer, the array is empty, nothing is shown, and the
            // length test below skips decoding.
            Byte[] ReceivedData = new Byte[serialPort1.BytesToRead];
            try
            {
                this.serialPort1.Read(ReceivedData, 0, ReceivedData.Length);
                // Each byte becomes two hex digits and a space; for example, 0xD0 becomes "D0 ".
                for (int n = 0; n < ReceivedData.Length; n++)
                    sRecTemp += ReceivedData[n].ToString("X2") + " "; //接收的数据显示在上面接收框内
                ReceiveBox.Text = ReceiveBox.Text + sRecTemp;

                // At least a header, one data byte and a checksum are needed before the checksum
                // test means anything.
                if (ReceivedData.Length >= 3)
                {
                    // The checksum covers every byte except the last, including the header byte,
                    // and the last byte must equal it.
                    ssum = BCC_CheckSum(ReceivedData, ReceivedData.Length - 1);
                    switch (ReceivedData[0])
                    {
                        // Parameter reply. Byte 2 is the address and byte 3 the cycle count. Bytes
                        // 4-5, 6-7, 8-9 and 10-11 hold the start time, stop time, speed and
                        // frequency as big-endian pairs. Six 3-byte position groups start at bytes
                        // 12, 15, 18, 21, 24 and 27, and byte 32 is the checksum.
                        case 0xD0:   //读参数数据返回
                            if (ReceivedData[ReceivedData.Length - 1] == ssum && ReceivedData.Length == 33)
                            {
                                // This copies bytes 1 to 31 into save_param before any field is
                                // decoded, so a later decoding error still leaves it filled.
                                for (int i1 = 0; i1 < 31; i1++)
                                    save_param[i1] = ReceivedData[i1 + 1];

                                // Byte 1 is stored in save_param but not shown.
                                Addr.Text = ReceivedData[2].ToString("D");       //地址

                                cycle_num.Text = ReceivedData[3].ToString("D");  //循环次数

                                // Big-endian: bytes 0x01 and 0xF4 give 256 + 244 = 500.
                                i = (ReceivedData[4] << 8) + ReceivedData[5];
                                start_time.Text = i.ToString("D");            //启动时间

                                i = (ReceivedData[6] << 8) + ReceivedData[7];
                                stop_time.Text = i.ToString("D");            //停止时间

                                i = (ReceivedData[8] << 8) + ReceivedData[9];
                                // The slider's maximum is 100, so a larger value throws here. The
                                // outer catch then shows the message, with the fields above
                                // already updated and those below not.
                                trackBar7.Value = i;
                                speed.Text = i.ToString("D");                //转速

                                i = (ReceivedData[10] << 8) + ReceivedData[11];
                                Freq.Text = i.ToString("D");                //频率

                                // Flag byte of position 1: bit 7 is the condition, bits 6-5 the
                                // state index and bits 4-3 the unit index, and bit 0 is bit 16 of
                                // the time. Example: 0xA9 gives condition on, 0x20>>5 = 1
                                // (reverse), 0x08>>3 = 1 (minute) and a time high bit of 1.
                                if ((ReceivedData[12] >> 7) > 0)
                                    condition1.Checked = true;              //位置1条件
                                else
                                    condition1.Checked = false;

                                i = (ReceivedData[12] & 0x60) >> 5;
                                // A 2-bit field can be 3, but the list has only three items, so 3
                                // throws and stops decoding through the outer catch. The same
                                // holds for the unit field.
                                state1.SelectedIndex = i;                  //位置1状态

                                i = (ReceivedData[12] & 0x18) >> 3;
                                unit1.SelectedIndex = i;                  //位置1单位

                                // 17-bit time. Flag bit 0 set with bytes 86 9F gives 65536 + 34463
                                // = 99999, the largest value write_param_Click sends.
                                i = ((ReceivedData[12] & 0x01) << 16) + (ReceivedData[13] << 8) + ReceivedData[14];
                                time1.Text = i.ToString("D");              //位置1时间

                                // Positions 2 to 6 repeat the same layout, each at a group three
                                // bytes further on.
                                if ((ReceivedData[15] >> 7) > 0)
                                    condition2.Checked = true;              //位置2条件
                                else
                                    condition2.Checked = false;

                                i = (ReceivedData[15] & 0x60) >> 5;
                                state2.SelectedIndex = i;                  //位置2状态

                                i = (ReceivedData[15] & 0x18) >> 3;
                                unit2.SelectedIndex = i;                  //位置2单位

                                i = ((ReceivedData[15] & 0x01) << 16) + (ReceivedData[16] << 8) + ReceivedData[17];
                                time2.Text = i.ToString("D");              //位置2时间

                                if ((ReceivedData[18] >> 7) > 0)
                                    condition3.Checked = true;              //位置3条件
                                else
                                    condition3.Checked = false;

                                i = (ReceivedData[18] & 0x60) >> 5;
                                state3.SelectedIndex = i;                  //位置3状态

                                i = (ReceivedData[18] & 0x18) >> 3;
                                unit3.SelectedIndex = i;                  //位置3单位

                                i = ((ReceivedData[18] & 0x01) << 16) + (ReceivedData[19] << 8) + ReceivedData[20];
                                time3.Text = i.ToString("D");              //位置3时间

                                if ((ReceivedData[21] >> 7) > 0)
                                    condition4.Checked = true;              //位置4条件
                                else
                                    condition4.Checked = false;

                                i = (ReceivedData[21] & 0x60) >> 5;
                                state4.SelectedIndex = i;                  //位置4状态

                                i = (ReceivedData[21] & 0x18) >> 3;
                                unit4.SelectedIndex = i;                  //位置4单位

                                i = ((ReceivedData[21] & 0x01) << 16) + (ReceivedData[22] << 8) + ReceivedData[23];
                                time4.Text = i.ToString("D");              //位置4时间

                                if ((ReceivedData[24] >> 7) > 0)
                                    condition5.Checked = true;              //位置5条件
                                else
                                    condition5.Checked = false;

                                i = (ReceivedData[24] & 0x60) >> 5;
                                state5.SelectedIndex = i;                  //位置5状态

                                i = (ReceivedData[24] & 0x18) >> 3;
                                unit5.SelectedIndex = i;

                                i = ((ReceivedData[24] & 0x01) << 16) + (ReceivedData[25] << 8) + ReceivedData[26];
                                time5.Text = i.ToString("D");              //位置5时间

                                if ((ReceivedData[27] >> 7) > 0)
                                    condition6.Checked = true;              //位置6条件
                                else
                                    condition6.Checked = false;

                                i = (ReceivedData[27] & 0x60) >> 5;
                                state6.SelectedIndex = i;                  //位置6状态

                                i = (ReceivedData[27] & 0x18) >> 3;
                                unit6.SelectedIndex = i;                  //位置6单位

                                i = ((ReceivedData[27] & 0x01) << 16) + (ReceivedData[28] << 8) + ReceivedData[29];
                                time6.Text = i.ToString("D");              //位置6时间

                                // Parameter editing and writing become possible only after a reply
                                // passes these checks, and the port list is locked while the
                                // values shown belong to the open port.
                                groupBox4.Enabled = true;
                                groupBox5.Enabled = true;
                                comboBox1.Enabled = false;

                                write_param.Enabled = true;
                            }
                            break;
                        // Status reply with the same 8-byte layout the control buttons send:
                        // header, address, state, 2 speed bytes, 2 frequency bytes and the
                        // checksum.
                        case 0xE0:
                            if (ReceivedData[ReceivedData.Length - 1] == ssum && ReceivedData.Length == 8)
                            {
                                // An empty or non-numeric address box throws here, and the outer
                                // catch shows the message.
                                i = Convert.ToInt32(con_adr.Text);             //地址
                                m = ReceivedData[1];
                                 // A frame is accepted when its address matches con_adr or is 0.
                                 // With con_adr at 5, frames from 5 or 0 update the panel and a
                                 // frame from 3 is ignored.
                                 if ((m!= i)&&(m != 0))
                                    break;                           //不是指定地址则退出
                                // The speed is shown in the box first, so a value above 100 still
                                // appears there before the slider assignment throws.
                                i = (ReceivedData[3] << 8) + ReceivedData[4];
                                soft_speed.Text = i.ToString("D");                //转速
                                trackBar1.Value = i;
                                i = (ReceivedData[5] << 8) + ReceivedData[6];
                                soft_freq.Text = i.ToString("D");                //频率
                                // Stored even when it is outside 0 to 3; such a value leaves the
                                // button colours unchanged.
                                soft_state = ReceivedData[2];
                                // Button colours follow the state the controller reports, not the
                                // last button clicked.
                                switch (ReceivedData[2])
                                {
                                    case 0: //正转
                                        cw.BackColor = Color.SpringGreen;
                                        ccw.BackColor = Color.Silver;
                                        stop.BackColor = Color.Silver;
                                        sd.BackColor = Color.Silver;
                                        break;
                                    case 1: //反转
                                        cw.BackColor = Color.Silver;
                                        ccw.BackColor = Color.Blue;
                                        stop.BackColor = Color.Silver;
                                        sd.BackColor = Color.Silver;
                                        break;
                                    case 2: //停止
                                        cw.BackColor = Color.Silver;
                                        ccw.BackColor = Color.Silver;
                                        stop.BackColor = Color.Yellow;
                                        sd.BackColor = Color.Silver;
                                        break;
                                    case 3: //刹车
                                        cw.BackColor = Color.Silver;
                                        ccw.BackColor = Color.Silver;
                                        stop.BackColor = Color.Silver;
                                        sd.BackColor = Color.Red;
                                        break;
                                }
                                break;
                            }

                            // Reached only when the 8-byte test above failed. A three-byte reply
                            // E0 E0 E0 fails it because the XOR of E0 and E0 is 00, not E0, and so
                            // ends up here.
                            if (ReceivedData[1] == 0xE0 && ReceivedData[2] == 0xE0)
                            {   //准备状态返回
                                if (language == 0)
                                    label17.Text = "自动控制或手动控制";
                                else
                                    label17.Text = "Automatic or Manual";
                                // Puts the panels back to the state right after opening: software
                                // control is offered again, and the control panel is disabled.
                                con_state = 1;
                                auto_con.Enabled = false;  //进入准备状态
                                soft_con.Enabled = true;
                                groupBox3.Enabled = false;
                            }

                            break;
                    }
                }
            }
            catch (Exception Ex)
            {
                // Only reports the error; unlike the send handlers, this handler leaves the port
                // open.
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Keeps the newest received bytes in view as the text grows.
        /// </summary>
        private void ReceiveBox_TextChanged(object sender, EventArgs e)
        {
            ReceiveBox.ScrollToCaret();//滚动到光标处
            // A zero-length selection at TextLength moves the caret to the end, so the next
            // ScrollToCaret scrolls there.
            this.ReceiveBox.Select(this.ReceiveBox.TextLength, 0);//光标定位到文本最后  
            this.ReceiveBox.ScrollToCaret();//滚动到光标处  
        }

        /// <summary>
        /// Shows the model name in a message box in the current language.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            try//软件支持的型号
            {
                if (language == 0)
                    MessageBox.Show("ZK-ZT2", "支持的模块");
                else
                    MessageBox.Show("ZK-ZT2", "Supported Model");
            }
            catch (Exception ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(ex.ToString(), "错误");
                else
                    MessageBox.Show(ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Reads every parameter field, clamps it, packs it into the E2 frame and sends it in one
        /// write.
        /// </summary>
        private void write_param_Click(object sender, EventArgs e)  //参数写入按键
        {
            try
            {
                // The write frame is 32 bytes: E2 01 1B, then 28 parameter bytes in buf[3..30],
                // then the XOR of buf[0..30] in buf[31]. An empty or non-numeric field makes
                // Convert.ToInt32 throw; the catch then closes the port and nothing is sent.
                byte[] buf = new byte[36];
                int m;

                //参数
                buf[0] = 0xE2;
                buf[1] = 0x01;
                buf[2] = 27;
                // Only the upper bound is clamped; a negative value wraps when cast to byte, so -1
                // is sent as 0xFF.
                m = Convert.ToInt32(Addr.Text);
                if (m > 255)
                    m = 255;
                buf[3] = (byte)m;

                // This cap matches the two-character limit of the box.
                m = Convert.ToInt32(cycle_num.Text);     //循环次数
                if (m > 99)
                    m = 99;
                buf[4] = (byte)m;

                // Clamped to 200 to 2000 as the label says: 150 becomes 200 and is sent as 00 C8,
                // while 1500 is sent as 05 DC.
                m = Convert.ToInt32(start_time.Text);     //启动时间
                if (m > 2000)
                    m = 2000;
                else if (m < 200)
                    m = 200;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);

                m = Convert.ToInt32(stop_time.Text);      //停止时间
                if (m > 2000)
                    m = 2000;
                else if (m < 200)
                    m = 200;
                buf[7] = (byte)(m >> 8);
                buf[8] = (byte)(m % 256);

                // Within 0 to 100 the high byte is always 0.
                m = Convert.ToInt32(speed.Text);      //转速
                if (m > 100)
                    m = 100;
                buf[9] = (byte)(m >> 8);
                buf[10] = (byte)(m % 256);

                // The box allows five digits, so 99999 is clamped to 65535 and sent as FF FF.
                m = Convert.ToInt32(Freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[11] = (byte)(m >> 8);
                buf[12] = (byte)(m % 256);

                // Builds the flag byte that serialPort1_DataReceived decodes: 0x80 for the
                // condition, 0x20 for reverse, 0x40 for stop or no selection, 0x08 for minutes and
                // 0x10 for hours. Condition on, reverse and minutes give 0x80 + 0x20 + 0x08 =
                // 0xA8.
                if (condition1.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state1.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转 
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                // With no unit selected the default adds 0x11, which the reader decodes as unit 2
                // and a set bit 16 of the time.
                switch (unit1.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[13] = (byte)m;
                // Capped at 99999, which needs 17 bits. Example: 99999 is above 0xFFFF, so the
                // flag byte is incremented from 0xA8 to 0xA9 and the remainder 34463 is sent as 86
                // 9F.
                m = Convert.ToInt32(time1.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[13]++;
                    m -= 0x10000;
                }
                buf[14] = (byte)(m >> 8);
                buf[15] = (byte)(m % 256);

                // Position 2 uses the same packing, into buf[16] to buf[18].
                if (condition2.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state2.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转 
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                switch (unit2.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[16] = (byte)m;
                m = Convert.ToInt32(time2.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[16]++;
                    m -= 0x10000;
                }
                buf[17] = (byte)(m >> 8);
                buf[18] = (byte)(m % 256);

                // Position 3 uses the same packing, into buf[19] to buf[21].
                if (condition3.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state3.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转 
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                switch (unit3.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[19] = (byte)m;
                m = Convert.ToInt32(time3.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[19]++;
                    m -= 0x10000;
                }
                buf[20] = (byte)(m >> 8);
                buf[21] = (byte)(m % 256);

                // Position 4 uses the same packing, into buf[22] to buf[24].
                if (condition4.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state4.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转 
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                switch (unit4.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[22] = (byte)m;
                m = Convert.ToInt32(time4.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[22]++;
                    m -= 0x10000;
                }
                buf[23] = (byte)(m >> 8);
                buf[24] = (byte)(m % 256);

                // Position 5 uses the same packing, into buf[25] to buf[27].
                if (condition5.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state5.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转 
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                switch (unit5.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[25] = (byte)m;
                m = Convert.ToInt32(time5.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[25]++;
                    m -= 0x10000;
                }
                buf[26] = (byte)(m >> 8);
                buf[27] = (byte)(m % 256);

                // Position 6 uses the same packing, into buf[28] to buf[30].
                if (condition6.Checked)
                    m = 0x80;
                else
                    m = 0;
                switch (state6.SelectedIndex)
                {
                    case 1:    //反转
                        m += 0x20; break;
                    case 0:    //正转
                        break;
                    default:   //停止
                        m += 0x40; break;
                }
                switch (unit6.SelectedIndex)
                {
                    case 1:    //分
                        m += 0x08; break;
                    case 2:    //小时
                        m += 0x10; break;
                    case 0:    //秒 
                        break;
                    default:
                        m += 0x11;
                        break;
                }
                buf[28] = (byte)m;
                m = Convert.ToInt32(time6.Text);      //时间
                if (m > 99999)
                    m = 99999;

                if (m > 0xFFFF)
                {
                    buf[28]++;
                    m -= 0x10000;
                }
                buf[29] = (byte)(m >> 8);
                buf[30] = (byte)(m % 256);
                //和校验

                buf[31] = BCC_CheckSum(buf, 31);

                // Only the 32 bytes of the frame are sent. The controller's answer, if any, is
                // handled in serialPort1_DataReceived.
                serialPort1.Write(buf, 0, 32);
            }
            catch (Exception Ex)
            {
                // The port is closed but open and the captions are not reset, so the next click of
                // button1 runs its close branch.
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Sends the three-byte read request. The reply is handled later in the D0 case of
        /// serialPort1_DataReceived; nothing here waits for it.
        /// </summary>
        private void read_param_Click(object sender, EventArgs e)  //读取参数按键
        {
            try
            {
                byte[] buf = new byte[4];                               //地址、协议头协议类型、校验、 缓存8位     

                //写入0XDO读参数并返回地址
                buf[0] = 0xD0;
                buf[1] = 0xD0;
                buf[2] = 0xD0;

                // Only the first three bytes of the buffer are sent.
                serialPort1.Write(buf, 0, 3);
            }
            catch (Exception Ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Sends a forward command to the address in con_adr. Neither soft_state nor the button
        /// colours change here; both are updated only when the controller's E0 reply arrives.
        /// </summary>
        private void cw_Click(object sender, EventArgs e)  //软件控制 正转按键
        {
            try
            {
                byte[] buf = new byte[10];	//数据

                int m;

                buf[0] = 0xe0;	//帧头
                // Empty or non-numeric text throws, and the catch closes the port. A value above
                // 255 is capped, and a negative one wraps when cast to byte.
                m = Convert.ToInt32(con_adr.Text);             //地址
                if (m > 255)
                    m = 255;
                buf[1] = (byte)m;
                buf[2] = 0;	//状态 正转
                m = Convert.ToInt32(soft_speed.Text);      //速度
                if (m > 100)
                    m = 100;
                // The speed comes from the read-only box that trackBar1 and E0 replies fill, so
                // its high byte is normally 0.
                buf[3] = (byte)(m >> 8);
                buf[4] = (byte)(m % 256);
                m = Convert.ToInt32(soft_freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);
                // The checksum covers the header and bytes 1 to 6, the same span the receiver
                // checks.
                buf[7] = BCC_CheckSum(buf, 7);

                serialPort1.Write(buf, 0, 8);
            }
            catch (Exception Ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }
        /// <summary>
        /// Other keys pass through untouched; only Enter builds and sends a frame.
        /// </summary>
        private void soft_freq_KeyDown(object sender, KeyEventArgs e)//当频率文本框获得焦点时按回车后发送数据
        {
            // The frame carries the last reported state, so Enter changes only the frequency.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    byte[] buf = new byte[10];	//数据
                    int m;

                    buf[0] = 0xe0;	//帧头
                    m = Convert.ToInt32(con_adr.Text);             //地址
                    if (m > 255)
                        m = 255;
                    buf[1] = (byte)m;
                    // Uses the state from the last accepted reply rather than a fixed one.
                    buf[2] = soft_state;	//状态 
                    m = Convert.ToInt32(soft_speed.Text);      //速度
                    if (m > 100)
                        m = 100;
                    buf[3] = (byte)(m >> 8);
                    buf[4] = (byte)(m % 256);
                    m = Convert.ToInt32(soft_freq.Text);      //频率
                    if (m > 0xFFFF)
                        m = 0xFFFF;
                    buf[5] = (byte)(m >> 8);
                    buf[6] = (byte)(m % 256);
                    buf[7] = BCC_CheckSum(buf, 7);

                    serialPort1.Write(buf, 0, 8);
                }
                catch (Exception Ex)
                {
                    if (serialPort1.IsOpen)
                        serialPort1.Close();
                    if (language == 0)
                        MessageBox.Show(Ex.ToString(), "错误");
                    else
                        MessageBox.Show(Ex.ToString(), "Error");
                }
            }
        }
        /// <summary>
        /// Same frame as cw_Click, with state 1 for reverse.
        /// </summary>
        private void ccw_Click(object sender, EventArgs e)  //软件控制 反转按键
        {
            try
            {
                byte[] buf = new byte[10];	//数据

                int m;
                buf[0] = 0xe0;	//帧头
                m = Convert.ToInt32(con_adr.Text);             //地址
                if (m > 255)
                    m = 255;
                buf[1] = (byte)m;
                buf[2] = 1;	//状态 
                m = Convert.ToInt32(soft_speed.Text);      //速度
                if (m > 100)
                    m = 100;
                buf[3] = (byte)(m >> 8);
                buf[4] = (byte)(m % 256);
                m = Convert.ToInt32(soft_freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);
                buf[7] = BCC_CheckSum(buf, 7);
                serialPort1.Write(buf, 0, 8);
            }
            catch (Exception Ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Same frame as cw_Click, with state 2 for stop.
        /// </summary>
        private void stop_Click(object sender, EventArgs e)  //软件控制 停止按键
        {
            try
            {
                byte[] buf = new byte[10];	//数据

                int m;

                buf[0] = 0xe0;	//帧头
                m = Convert.ToInt32(con_adr.Text);             //地址
                if (m > 255)
                    m = 255;
                buf[1] = (byte)m;
                buf[2] = 2;	//状态 
                m = Convert.ToInt32(soft_speed.Text);      //速度
                if (m > 100)
                    m = 100;
                buf[3] = (byte)(m >> 8);
                buf[4] = (byte)(m % 256);
                m = Convert.ToInt32(soft_freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);
                buf[7] = BCC_CheckSum(buf, 7);
                serialPort1.Write(buf, 0, 8);
            }
            catch (Exception Ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Same frame as cw_Click, with state 3 for brake.
        /// </summary>
        private void sd_Click(object sender, EventArgs e)   //软件控制 刹车按键
        {
            try
            {
                byte[] buf = new byte[10];	//数据

                int m;

                buf[0] = 0xe0;	//帧头
                m = Convert.ToInt32(con_adr.Text);             //地址
                if (m > 255)
                    m = 255;
                buf[1] = (byte)m;
                buf[2] = 3;	//状态
                m = Convert.ToInt32(soft_speed.Text);      //速度
                if (m > 100)
                    m = 100;
                buf[3] = (byte)(m >> 8);
                buf[4] = (byte)(m % 256);
                m = Convert.ToInt32(soft_freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);
                buf[7] = BCC_CheckSum(buf, 7);
                serialPort1.Write(buf, 0, 8);
            }
            catch (Exception Ex)
            {
                if (serialPort1.IsOpen)
                    serialPort1.Close();
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Asks the controller to leave software control. The panels switch back only when the
        /// controller replies E0 E0 E0; that reply is handled in serialPort1_DataReceived.
        /// </summary>
        private void auto_con_Click(object sender, EventArgs e)   //自动控制或手动控制
        {
            try
            {
                // Resetting the state to stop means a later slider move sends a stop command
                // rather than the last motion.
                soft_state = 2;
                cw.BackColor = Color.Silver;
                ccw.BackColor = Color.Silver;
                stop.BackColor = Color.Silver;
                sd.BackColor = Color.Silver;
                byte[] buf = new byte[10];	//数据，帧头，地址，状态，速度*2
                                            //发送3个0xE0退出软件控制
                buf[0] = 0xE0;
                buf[1] = 0xE0;
                buf[2] = 0xE0;

                // A failed write is ignored silently, and the port stays as it was.
                serialPort1.Write(buf, 0, 3);   //发送3个0xE0关闭软件控制
            }
            catch { }
        }

        /// <summary>
        /// Enters software control. The panels switch before the frame is sent, so they switch even
        /// when the write fails.
        /// </summary>
        private void soft_con_Click(object sender, EventArgs e)
        {
            try
            {          //软件控制
                con_state = 1;//激活软件控制
                int m;
                byte[] buf = new byte[10];	//数据
                // The label is set in the current language, and en_Click and cn_Click later choose
                // it from auto_con.Enabled.
                if (language == 0)
                    label17.Text = "软件控制";
                else
                    label17.Text = "Software control";
                auto_con.Enabled = true;  //自动控制模式可用
                soft_con.Enabled = false;
                groupBox3.Enabled = true;

                // Copies the slider value first, so the frame below and the box show the same
                // speed.
                soft_speed.Text = trackBar1.Value.ToString();

                buf[0] = 0xe0;	//帧头
                // Address 0 and state 2 are fixed here, whatever con_adr holds; this first frame
                // is always a stop command.
                buf[1] = 0x00;	//地址
                buf[2] = 2;	//状态
                m = Convert.ToInt32(soft_speed.Text);      //速度
                if (m > 100)
                    m = 100;
                buf[3] = (byte)(m >> 8);
                buf[4] = (byte)(m % 256);
                m = Convert.ToInt32(soft_freq.Text);      //频率
                if (m > 0xFFFF)
                    m = 0xFFFF;
                buf[5] = (byte)(m >> 8);
                buf[6] = (byte)(m % 256);
                buf[7] = BCC_CheckSum(buf, 7);

                // Unlike the other send handlers, an error here leaves the port open and only
                // shows the message.
                serialPort1.Write(buf, 0, 8);
            }
            catch (Exception Ex)
            {
                if (language == 0)
                    MessageBox.Show(Ex.ToString(), "错误");
                else
                    MessageBox.Show(Ex.ToString(), "Error");
            }
        }

        /// <summary>
        /// Sends a command on every scroll event, so dragging the slider can send many frames in a
        /// row.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // With the port closed nothing happens, and soft_speed keeps its old value.
            if (serialPort1.IsOpen)
            {
                try
                {
                    int m;
                    byte[] buf = new byte[10];	//数据
                    soft_speed.Text = trackBar1.Value.ToString();

                    buf[0] = 0xe0;	//帧头
                    m = Convert.ToInt32(con_adr.Text);             //地址
                    if (m > 255)
                        m = 255;
                    buf[1] = (byte)m;
                    // The motor keeps its last reported direction or stop while only the speed
                    // changes.
                    buf[2] = soft_state;	//状态 
                    m = Convert.ToInt32(soft_speed.Text);      //速度
                    if (m > 100)
                        m = 100;
                    buf[3] = (byte)(m >> 8);
                    buf[4] = (byte)(m % 256);
                    m = Convert.ToInt32(soft_freq.Text);      //频率
                    if (m > 0xFFFF)
                        m = 0xFFFF;
                    buf[5] = (byte)(m >> 8);
                    buf[6] = (byte)(m % 256);
                    buf[7] = BCC_CheckSum(buf, 7);

                    // Errors here are ignored silently and the port is not closed.
                    serialPort1.Write(buf, 0, 8);
                }
                catch { }
            }
        }

        private void soft_freq_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches every caption and list item to English.
        /// </summary>
        private void  en_Click(object sender, EventArgs e)
        {
            try
            {
                //English界面翻译
                language = 1;  //0中文 1English
                // Only the window title is set here; the title text itself is fixed in this
                // method.
                this.Text = "Motor Control Software V1.2        ";

                //串口设置
                groupBox1.Text = "serial port settings";
                label1.Text = "COM：";
                label2.Text = "Baud ：";
                label3.Text = "COM Status：";
                button2.Text = "refresh";
                // The caption follows open rather than the port, matching the branch button1_Click
                // would take next.
                if (open)
                    button1.Text = "close";
                else
                    button1.Text = "open";
                read_param.Text = "read parameter";
                write_param.Text = "write parameter";

                //状态
                groupBox2.Text = "status";
                label16.Text = "Control State：";
                // auto_con is enabled by soft_con_Click and disabled on open, on close and on the
                // E0 E0 E0 reply, so this picks the matching mode text.
                if (!auto_con.Enabled)
                    label17.Text = "Automatic or Manual";
                else
                    label17.Text = "Software Control";
                auto_con.Text = "Automatic or Manual";
                soft_con.Text = "Software Control";

                //查看支持型号
                button11.Text = "support models";

                //接收区
                groupBox4.Text = "receiving area";

                //参数设置
                groupBox5.Text = "parameter settings";
                label15.Text = "Address";
                label12.Text = "StartTime";
                label13.Text = "StopTime";
                label8.Text = "Speed";
                label14.Text = "Freq(Hz)";
                label5.Text = "Cycles";
                label4.Text = "condition";
                label11.Text = "status";
                label10.Text = "time";
                label7.Text = "unit";
                // The items are replaced in place by index, so every list keeps exactly three
                // entries in the order the parameter decoder and encoder assume.
                state1.Items[0] = "foreword";
                state1.Items[1] = "reversal";
                state1.Items[2] = "stop";
                state2.Items[0] = "foreword";
                state2.Items[1] = "reversal";
                state2.Items[2] = "stop";
                state3.Items[0] = "foreword";
                state3.Items[1] = "reversal";
                state3.Items[2] = "stop";
                state4.Items[0] = "foreword";
                state4.Items[1] = "reversal";
                state4.Items[2] = "stop";
                state5.Items[0] = "foreword";
                state5.Items[1] = "reversal";
                state5.Items[2] = "stop";
                state6.Items[0] = "foreword";
                state6.Items[1] = "reversal";
                state6.Items[2] = "stop";
                unit1.Items[0] = "second";
                unit1.Items[1] = "minute";
                unit1.Items[2] = "hour";
                unit2.Items[0] = "second";
                unit2.Items[1] = "minute";
                unit2.Items[2] = "hour";
                unit3.Items[0] = "second";
                unit3.Items[1] = "minute";
                unit3.Items[2] = "hour";
                unit4.Items[0] = "second";
                unit4.Items[1] = "minute";
                unit4.Items[2] = "hour";
                unit5.Items[0] = "second";
                unit5.Items[1] = "minute";
                unit5.Items[2] = "hour";
                unit6.Items[0] = "second";
                unit6.Items[1] = "minute";
                unit6.Items[2] = "hour";

                //软件控制
                groupBox3.Text = "software control";
                label21.Text = "Freq(Hz)";
                label22.Text = "Speed";
                label25.Text = "Address";
                cw.Text = "foreword";
                ccw.Text = "reversal";
                stop.Text = "stop";
                sd.Text = "brake";

                // Only the other language's button stays clickable.
                cn.Enabled = true;
                en.Enabled = false;
            }
            catch { }
        }

        /// <summary>
        /// Mirror of en_Click: sets language 0 and restores the Chinese captions and list items.
        /// </summary>
        private void cn_Click(object sender, EventArgs e)
        {
            try
            {
                //中文界面翻译
                language = 0;  //0中文 1English
                this.Text = "电机控制软件 V1.2        ";

                //串口设置
                groupBox1.Text = "串口设置";
                label1.Text = "串口号：";
                label2.Text = "波特率：";
                label3.Text = "串口状态：";
                button2.Text = "刷新";
                // The caption follows open, as in en_Click.
                if (open)
                    button1.Text = "关闭";
                else
                    button1.Text = "打开";
                read_param.Text = "读取参数";
                write_param.Text = "写入参数";

                //状态
                groupBox2.Text = "状态";
                label16.Text = "控制状态：";
                // The mode label is chosen from auto_con.Enabled, as in en_Click.
                if (!auto_con.Enabled)
                    label17.Text = "自动控制或手动控制";
                else
                    label17.Text = "软件控制";
                auto_con.Text = "自动控制            手动控制";
                soft_con.Text = "软件控制";

                //查看支持型号
                button11.Text = "查看支持型号";

                //接收区
                groupBox4.Text = "接收区";

                //参数设置
                groupBox5.Text = "参数设置";
                label15.Text = "模块地址";
                label12.Text = "启动时间";
                label13.Text = "停止时间";
                label8.Text = "电机转速";
                label14.Text = "频率(Hz)";
                label5.Text = "循环次数";
                label4.Text = "条件";
                label11.Text = "状态";
                label10.Text = "时间";
                label7.Text = "单位";
                state1.Items[0] = "正转";
                state1.Items[1] = "反转";
                state1.Items[2] = "停止";
                state2.Items[0] = "正转";
                state2.Items[1] = "反转";
                state2.Items[2] = "停止";
                state3.Items[0] = "正转";
                state3.Items[1] = "反转";
                state3.Items[2] = "停止";
                state4.Items[0] = "正转";
                state4.Items[1] = "反转";
                state4.Items[2] = "停止";
                state5.Items[0] = "正转";
                state5.Items[1] = "反转";
                state5.Items[2] = "停止";
                state6.Items[0] = "正转";
                state6.Items[1] = "反转";
                state6.Items[2] = "停止";
                unit1.Items[0] = "秒";
                unit1.Items[1] = "分";
                unit1.Items[2] = "时";
                unit2.Items[0] = "秒";
                unit2.Items[1] = "分";
                unit2.Items[2] = "时";
                unit3.Items[0] = "秒";
                unit3.Items[1] = "分";
                unit3.Items[2] = "时";
                unit4.Items[0] = "秒";
                unit4.Items[1] = "分";
                unit4.Items[2] = "时";
                unit5.Items[0] = "秒";
                unit5.Items[1] = "分";
                unit5.Items[2] = "时";
                unit6.Items[0] = "秒";
                unit6.Items[1] = "分";
                unit6.Items[2] = "时";

                //软件控制
                groupBox3.Text = "软件控制";
                label21.Text = "频率(Hz)";
                label22.Text = "转速";
                label25.Text = "地址";
                cw.Text = "正转";
                ccw.Text = "反转";
                stop.Text = "停止";
                sd.Text = "刹车";

                // Leaves only the English button clickable.
                cn.Enabled = false;
                en.Enabled = true;
            }
            catch { }
        }
    }
}
