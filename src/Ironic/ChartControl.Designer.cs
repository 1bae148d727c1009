namespace Ironic
{
	public partial class ChartControl
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.trialLabel = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.m_yAxis = new Ironic.LiveGraph.YAxis();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.m_xAxis = new Ironic.LiveGraph.XAxis();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.panel8 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// trialLabel
			// 
			this.trialLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.trialLabel.ForeColor = System.Drawing.Color.Red;
			this.trialLabel.Name = "trialLabel";
			this.trialLabel.Size = new System.Drawing.Size(640, 16);
			this.trialLabel.Text = "Evaluation version - for trial use only";
			this.trialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.panel6);
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(640, 200);
			// 
			// panel6
			// 
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(585, 200);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.m_yAxis);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(55, 200);
			// 
			// m_yAxis
			// 
			this.m_yAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_yAxis.Name = "m_yAxis";
			this.m_yAxis.Size = new System.Drawing.Size(55, 200);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.m_xAxis);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(640, 60);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			for(int image = 0; image < 5; image++)
				this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			// 
			// button1
			// 
			this.button1.ImageList = this.imageList1;
			this.button1.ImageIndex = 1;
			this.button1.Location = new System.Drawing.Point(4, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(24, 24);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_xAxis
			// 
			this.m_xAxis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_xAxis.Name = "m_xAxis";
			this.m_xAxis.Size = new System.Drawing.Size(640, 60);
			this.m_xAxis.setStartWidth(55);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel7);
			this.panel1.Controls.Add(this.panel8);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 204);
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel9);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(640, 96);
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.label8);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(640, 96);
			// 
			// panel10
			// 
			this.panel10.AutoScroll = true;
			this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(534, 96);
			this.panel10.Resize += new System.EventHandler(this.key_Resizing);
			// 
			// label8
			// 
			this.label8.Dock = System.Windows.Forms.DockStyle.Left;
			this.label8.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(106, 96);
			this.label8.Text = "Key";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel8
			// 
			this.panel8.Controls.Add(this.groupBox2);
			this.panel8.Controls.Add(this.groupBox3);
			this.panel8.Controls.Add(this.groupBox1);
			this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(640, 100);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.numericUpDown2);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.numericUpDown3);
			this.groupBox1.Controls.Add(this.checkBox2);
			this.groupBox1.Location = new System.Drawing.Point(4, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(150, 96);
			this.groupBox1.Text = "Y Axis Range";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 16);
			this.label1.Text = "Max";
			// 
			// numericUpDown2
			// 
			this.numericUpDown2.Location = new System.Drawing.Point(44, 18);
			this.numericUpDown2.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.numericUpDown2.Minimum = new decimal(new int[] {100000, 0, 0, -2147483648});
			this.numericUpDown2.Name = "numericUpDown2";
			this.numericUpDown2.Size = new System.Drawing.Size(96, 20);
			this.numericUpDown2.Value = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 16);
			this.label2.Text = "Min";
			// 
			// numericUpDown3
			// 
			this.numericUpDown3.Location = new System.Drawing.Point(44, 42);
			this.numericUpDown3.Maximum = new decimal(new int[] {100000, 0, 0, 0});
			this.numericUpDown3.Minimum = new decimal(new int[] {100000, 0, 0, -2147483648});
			this.numericUpDown3.Name = "numericUpDown3";
			this.numericUpDown3.Size = new System.Drawing.Size(96, 20);
			this.numericUpDown3.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(8, 68);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(120, 20);
			this.checkBox2.Text = "Autoscale";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.numericUpDown1);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.numericUpDown4);
			this.groupBox3.Location = new System.Drawing.Point(158, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(110, 96);
			this.groupBox3.Text = "Divisions";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 16);
			this.label6.Text = "X";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(30, 18);
			this.numericUpDown1.Minimum = new decimal(new int[] {2, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown1.Value = new decimal(new int[] {30, 0, 0, 0});
			this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 44);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(20, 16);
			this.label7.Text = "Y";
			// 
			// numericUpDown4
			// 
			this.numericUpDown4.Location = new System.Drawing.Point(30, 42);
			this.numericUpDown4.Maximum = new decimal(new int[] {30, 0, 0, 0});
			this.numericUpDown4.Minimum = new decimal(new int[] {2, 0, 0, 0});
			this.numericUpDown4.Name = "numericUpDown4";
			this.numericUpDown4.Size = new System.Drawing.Size(70, 20);
			this.numericUpDown4.Value = new decimal(new int[] {5, 0, 0, 0});
			this.numericUpDown4.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.trackBar1);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.checkBox1);
			this.groupBox2.Controls.Add(this.checkBox3);
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Controls.Add(this.radioButton3);
			this.groupBox2.Controls.Add(this.radioButton4);
			this.groupBox2.Location = new System.Drawing.Point(272, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(340, 96);
			this.groupBox2.Text = "Display";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 16);
			this.label3.Text = "Smoothing";
			// 
			// trackBar1
			// 
			this.trackBar1.AutoSize = false;
			this.trackBar1.Location = new System.Drawing.Point(4, 32);
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(110, 32);
			this.trackBar1.Value = 5;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(24, 16);
			this.label4.Text = "0";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(92, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(24, 16);
			this.label5.Text = "10";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(122, 20);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(100, 20);
			this.checkBox1.Text = "Gridlines";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(122, 44);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(100, 20);
			this.checkBox3.Text = "Background";
			this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
			// 
			// radioButton1
			// 
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(226, 12);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(108, 20);
			this.radioButton1.Text = "Line";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(226, 32);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(108, 20);
			this.radioButton2.Text = "Point";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.Location = new System.Drawing.Point(226, 52);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(108, 20);
			this.radioButton3.Text = "Line and Point";
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged_1);
			// 
			// radioButton4
			// 
			this.radioButton4.Location = new System.Drawing.Point(226, 72);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(108, 20);
			this.radioButton4.Text = "Fill";
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged_1);
			// 
			// ChartControl
			// 
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.trialLabel);
			this.Name = "ChartControl";
			this.Size = new System.Drawing.Size(640, 480);
			this.Resize += new System.EventHandler(this.ctrl_Resize);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel8.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
