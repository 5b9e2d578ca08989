namespace BetterSpeedBagCounterAnalysisTool
{
	partial class Form1
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.browseButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.inputFilename_textBox = new System.Windows.Forms.TextBox();
			this.smAvgSize_textBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label5 = new System.Windows.Forms.Label();
			this.roundSpacing_textBox = new System.Windows.Forms.TextBox();
			this.magThreshold_textBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.minThreshold_textBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lrgAvgSize_textBox = new System.Windows.Forms.TextBox();
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.xAxis_checkBox = new System.Windows.Forms.CheckBox();
			this.yAxis_checkBox = new System.Windows.Forms.CheckBox();
			this.zAxis_checkBox = new System.Windows.Forms.CheckBox();
			this.mag_checkBox = new System.Windows.Forms.CheckBox();
			this.threshold_checkBox = new System.Windows.Forms.CheckBox();
			this.lowPass_checkBox = new System.Windows.Forms.CheckBox();
			this.zDelta_checkBox = new System.Windows.Forms.CheckBox();
			this.yDelta_checkBox = new System.Windows.Forms.CheckBox();
			this.xDelta_checkBox = new System.Windows.Forms.CheckBox();
			this.absDeltaSums_checkBox = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 100);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1100, 700);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(369, 5);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 23);
			this.browseButton.TabIndex = 1;
			this.browseButton.Text = "Browse";
			this.browseButton.UseVisualStyleBackColor = true;
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Input Filename";
			// 
			// inputFilename_textBox
			// 
			this.inputFilename_textBox.Location = new System.Drawing.Point(94, 7);
			this.inputFilename_textBox.Name = "inputFilename_textBox";
			this.inputFilename_textBox.Size = new System.Drawing.Size(269, 20);
			this.inputFilename_textBox.TabIndex = 3;
			// 
			// smAvgSize_textBox
			// 
			this.smAvgSize_textBox.Location = new System.Drawing.Point(100, 19);
			this.smAvgSize_textBox.Name = "smAvgSize_textBox";
			this.smAvgSize_textBox.Size = new System.Drawing.Size(44, 20);
			this.smAvgSize_textBox.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(79, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Short Avg Num";
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(158, 22);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Min Hit Spacing";
			// 
			// roundSpacing_textBox
			// 
			this.roundSpacing_textBox.Location = new System.Drawing.Point(244, 19);
			this.roundSpacing_textBox.Name = "roundSpacing_textBox";
			this.roundSpacing_textBox.Size = new System.Drawing.Size(40, 20);
			this.roundSpacing_textBox.TabIndex = 13;
			// 
			// magThreshold_textBox
			// 
			this.magThreshold_textBox.Location = new System.Drawing.Point(392, 18);
			this.magThreshold_textBox.Name = "magThreshold_textBox";
			this.magThreshold_textBox.Size = new System.Drawing.Size(38, 20);
			this.magThreshold_textBox.TabIndex = 14;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(302, 22);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(84, 13);
			this.label6.TabIndex = 15;
			this.label6.Text = "Threshold Scale";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.minThreshold_textBox);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.lrgAvgSize_textBox);
			this.groupBox1.Controls.Add(this.magThreshold_textBox);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.roundSpacing_textBox);
			this.groupBox1.Controls.Add(this.smAvgSize_textBox);
			this.groupBox1.Location = new System.Drawing.Point(458, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(629, 81);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Detection Settings";
			// 
			// minThreshold_textBox
			// 
			this.minThreshold_textBox.Location = new System.Drawing.Point(244, 47);
			this.minThreshold_textBox.Name = "minThreshold_textBox";
			this.minThreshold_textBox.Size = new System.Drawing.Size(40, 20);
			this.minThreshold_textBox.TabIndex = 24;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(164, 50);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 13);
			this.label3.TabIndex = 23;
			this.label3.Text = "Min Threshold";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(16, 50);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(78, 13);
			this.label9.TabIndex = 22;
			this.label9.Text = "Long Avg Num";
			// 
			// lrgAvgSize_textBox
			// 
			this.lrgAvgSize_textBox.Location = new System.Drawing.Point(100, 47);
			this.lrgAvgSize_textBox.Name = "lrgAvgSize_textBox";
			this.lrgAvgSize_textBox.Size = new System.Drawing.Size(44, 20);
			this.lrgAvgSize_textBox.TabIndex = 21;
			// 
			// trackBar
			// 
			this.trackBar.Location = new System.Drawing.Point(0, 806);
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(1100, 45);
			this.trackBar.TabIndex = 19;
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			// 
			// xAxis_checkBox
			// 
			this.xAxis_checkBox.AutoSize = true;
			this.xAxis_checkBox.Location = new System.Drawing.Point(24, 38);
			this.xAxis_checkBox.Name = "xAxis_checkBox";
			this.xAxis_checkBox.Size = new System.Drawing.Size(50, 17);
			this.xAxis_checkBox.TabIndex = 20;
			this.xAxis_checkBox.Text = "xAxis";
			this.xAxis_checkBox.UseVisualStyleBackColor = true;
			// 
			// yAxis_checkBox
			// 
			this.yAxis_checkBox.AutoSize = true;
			this.yAxis_checkBox.Location = new System.Drawing.Point(84, 38);
			this.yAxis_checkBox.Name = "yAxis_checkBox";
			this.yAxis_checkBox.Size = new System.Drawing.Size(50, 17);
			this.yAxis_checkBox.TabIndex = 21;
			this.yAxis_checkBox.Text = "yAxis";
			this.yAxis_checkBox.UseVisualStyleBackColor = true;
			// 
			// zAxis_checkBox
			// 
			this.zAxis_checkBox.AutoSize = true;
			this.zAxis_checkBox.Location = new System.Drawing.Point(144, 38);
			this.zAxis_checkBox.Name = "zAxis_checkBox";
			this.zAxis_checkBox.Size = new System.Drawing.Size(50, 17);
			this.zAxis_checkBox.TabIndex = 22;
			this.zAxis_checkBox.Text = "zAxis";
			this.zAxis_checkBox.UseVisualStyleBackColor = true;
			// 
			// mag_checkBox
			// 
			this.mag_checkBox.AutoSize = true;
			this.mag_checkBox.Location = new System.Drawing.Point(203, 38);
			this.mag_checkBox.Name = "mag_checkBox";
			this.mag_checkBox.Size = new System.Drawing.Size(87, 17);
			this.mag_checkBox.TabIndex = 23;
			this.mag_checkBox.Text = "mag (smAvg)";
			this.mag_checkBox.UseVisualStyleBackColor = true;
			// 
			// threshold_checkBox
			// 
			this.threshold_checkBox.AutoSize = true;
			this.threshold_checkBox.Location = new System.Drawing.Point(203, 61);
			this.threshold_checkBox.Name = "threshold_checkBox";
			this.threshold_checkBox.Size = new System.Drawing.Size(69, 17);
			this.threshold_checkBox.TabIndex = 24;
			this.threshold_checkBox.Text = "threshold";
			this.threshold_checkBox.UseVisualStyleBackColor = true;
			// 
			// lowPass_checkBox
			// 
			this.lowPass_checkBox.AutoSize = true;
			this.lowPass_checkBox.Location = new System.Drawing.Point(295, 61);
			this.lowPass_checkBox.Name = "lowPass_checkBox";
			this.lowPass_checkBox.Size = new System.Drawing.Size(104, 17);
			this.lowPass_checkBox.TabIndex = 25;
			this.lowPass_checkBox.Text = "lowPass (lrgAvg)";
			this.lowPass_checkBox.UseVisualStyleBackColor = true;
			// 
			// zDelta_checkBox
			// 
			this.zDelta_checkBox.AutoSize = true;
			this.zDelta_checkBox.Location = new System.Drawing.Point(144, 61);
			this.zDelta_checkBox.Name = "zDelta_checkBox";
			this.zDelta_checkBox.Size = new System.Drawing.Size(56, 17);
			this.zDelta_checkBox.TabIndex = 28;
			this.zDelta_checkBox.Text = "zDelta";
			this.zDelta_checkBox.UseVisualStyleBackColor = true;
			// 
			// yDelta_checkBox
			// 
			this.yDelta_checkBox.AutoSize = true;
			this.yDelta_checkBox.Location = new System.Drawing.Point(84, 61);
			this.yDelta_checkBox.Name = "yDelta_checkBox";
			this.yDelta_checkBox.Size = new System.Drawing.Size(56, 17);
			this.yDelta_checkBox.TabIndex = 27;
			this.yDelta_checkBox.Text = "yDelta";
			this.yDelta_checkBox.UseVisualStyleBackColor = true;
			// 
			// xDelta_checkBox
			// 
			this.xDelta_checkBox.AutoSize = true;
			this.xDelta_checkBox.Location = new System.Drawing.Point(24, 61);
			this.xDelta_checkBox.Name = "xDelta_checkBox";
			this.xDelta_checkBox.Size = new System.Drawing.Size(56, 17);
			this.xDelta_checkBox.TabIndex = 26;
			this.xDelta_checkBox.Text = "xDelta";
			this.xDelta_checkBox.UseVisualStyleBackColor = true;
			// 
			// absDeltaSums_checkBox
			// 
			this.absDeltaSums_checkBox.AutoSize = true;
			this.absDeltaSums_checkBox.Location = new System.Drawing.Point(295, 38);
			this.absDeltaSums_checkBox.Name = "absDeltaSums_checkBox";
			this.absDeltaSums_checkBox.Size = new System.Drawing.Size(94, 17);
			this.absDeltaSums_checkBox.TabIndex = 29;
			this.absDeltaSums_checkBox.Text = "absDeltaSums";
			this.absDeltaSums_checkBox.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1101, 832);
			this.Controls.Add(this.absDeltaSums_checkBox);
			this.Controls.Add(this.zDelta_checkBox);
			this.Controls.Add(this.yDelta_checkBox);
			this.Controls.Add(this.xDelta_checkBox);
			this.Controls.Add(this.lowPass_checkBox);
			this.Controls.Add(this.threshold_checkBox);
			this.Controls.Add(this.mag_checkBox);
			this.Controls.Add(this.zAxis_checkBox);
			this.Controls.Add(this.yAxis_checkBox);
			this.Controls.Add(this.xAxis_checkBox);
			this.Controls.Add(this.trackBar);
			this.Controls.Add(this.inputFilename_textBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.MaximumSize = new System.Drawing.Size(1117, 870);
			this.MinimumSize = new System.Drawing.Size(1117, 870);
			this.Name = "Form1";
			this.Text = "BetterSpeedBagCounter Analysis Tool";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox inputFilename_textBox;
		private System.Windows.Forms.TextBox smAvgSize_textBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox roundSpacing_textBox;
		private System.Windows.Forms.TextBox magThreshold_textBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TrackBar trackBar;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox lrgAvgSize_textBox;
		private System.Windows.Forms.CheckBox xAxis_checkBox;
		private System.Windows.Forms.CheckBox yAxis_checkBox;
		private System.Windows.Forms.CheckBox zAxis_checkBox;
		private System.Windows.Forms.CheckBox mag_checkBox;
		private System.Windows.Forms.CheckBox threshold_checkBox;
		private System.Windows.Forms.CheckBox lowPass_checkBox;
		private System.Windows.Forms.TextBox minThreshold_textBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox zDelta_checkBox;
		private System.Windows.Forms.CheckBox yDelta_checkBox;
		private System.Windows.Forms.CheckBox xDelta_checkBox;
		private System.Windows.Forms.CheckBox absDeltaSums_checkBox;
	}
}
