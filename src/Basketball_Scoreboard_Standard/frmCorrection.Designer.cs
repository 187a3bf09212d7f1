namespace Basketball_Scoreboard_Standard
{
	partial class frmCorrection
	{
		
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.lblPeriodTimeMin = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPeriodSet = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.btnRightScoreSet = new System.Windows.Forms.Button();
            this.lblRightScore = new System.Windows.Forms.Label();
            this.lblPeriodTimeSec = new System.Windows.Forms.Label();
            this.nsRightScore = new GALRARIX.Options.NumberSelect();
            this.btnPeriodTimeSet = new System.Windows.Forms.Button();
            this.lblPeriodTime = new System.Windows.Forms.Label();
            this.btnLeftScoreSet = new System.Windows.Forms.Button();
            this.lblLeftScore = new System.Windows.Forms.Label();
            this.nsLeftScore = new GALRARIX.Options.NumberSelect();
            this.lblLeftTeamName = new System.Windows.Forms.Label();
            this.lblRightTeamName = new System.Windows.Forms.Label();
            this.ShapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineMiddleRight = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineMiddleLeft = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.ts2PeriodTime = new GALRARIX.Options.TimeSelect2();
            this.nsPeriod = new GALRARIX.Options.NumberSelect();
            ((System.ComponentModel.ISupportInitialize)(this.nsRightScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsLeftScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ts2PeriodTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPeriodTimeMin
            // 
            this.lblPeriodTimeMin.AutoSize = true;
            this.lblPeriodTimeMin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPeriodTimeMin.Location = new System.Drawing.Point(307, 88);
            this.lblPeriodTimeMin.Name = "lblPeriodTimeMin";
            this.lblPeriodTimeMin.Size = new System.Drawing.Size(28, 15);
            this.lblPeriodTimeMin.TabIndex = 7;
            this.lblPeriodTimeMin.Text = "min";
            this.lblPeriodTimeMin.UseMnemonic = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(696, 264);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 32);
            this.btnClose.TabIndex = 16;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnPeriodSet
            // 
            this.btnPeriodSet.BackColor = System.Drawing.Color.Transparent;
            this.btnPeriodSet.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnPeriodSet.Location = new System.Drawing.Point(439, 170);
            this.btnPeriodSet.Name = "btnPeriodSet";
            this.btnPeriodSet.Size = new System.Drawing.Size(61, 25);
            this.btnPeriodSet.TabIndex = 11;
            this.btnPeriodSet.Text = "Set";
            this.btnPeriodSet.UseVisualStyleBackColor = false;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoEllipsis = true;
            this.lblPeriod.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriod.Location = new System.Drawing.Point(321, 148);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(179, 18);
            this.lblPeriod.TabIndex = 9;
            this.lblPeriod.Text = "PERIOD";
            this.lblPeriod.UseMnemonic = false;
            // 
            // btnRightScoreSet
            // 
            this.btnRightScoreSet.BackColor = System.Drawing.Color.Transparent;
            this.btnRightScoreSet.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnRightScoreSet.Location = new System.Drawing.Point(729, 99);
            this.btnRightScoreSet.Name = "btnRightScoreSet";
            this.btnRightScoreSet.Size = new System.Drawing.Size(61, 25);
            this.btnRightScoreSet.TabIndex = 15;
            this.btnRightScoreSet.Text = "Set";
            this.btnRightScoreSet.UseVisualStyleBackColor = false;
            // 
            // lblRightScore
            // 
            this.lblRightScore.AutoEllipsis = true;
            this.lblRightScore.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightScore.Location = new System.Drawing.Point(606, 77);
            this.lblRightScore.Name = "lblRightScore";
            this.lblRightScore.Size = new System.Drawing.Size(184, 18);
            this.lblRightScore.TabIndex = 13;
            this.lblRightScore.Text = "SCORE";
            this.lblRightScore.UseMnemonic = false;
            // 
            // lblPeriodTimeSec
            // 
            this.lblPeriodTimeSec.AutoSize = true;
            this.lblPeriodTimeSec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPeriodTimeSec.Location = new System.Drawing.Point(411, 89);
            this.lblPeriodTimeSec.Name = "lblPeriodTimeSec";
            this.lblPeriodTimeSec.Size = new System.Drawing.Size(28, 15);
            this.lblPeriodTimeSec.TabIndex = 8;
            this.lblPeriodTimeSec.Text = "sec";
            this.lblPeriodTimeSec.UseMnemonic = false;
            // 
            // nsRightScore
            // 
            this.nsRightScore.AutoSize = true;
            this.nsRightScore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nsRightScore.BoxFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nsRightScore.BoxWidth = 40;
            this.nsRightScore.ButtonWidth = 20;
            this.nsRightScore.ButtonWidthAutoSize = true;
            this.nsRightScore.CanClear = true;
            this.nsRightScore.DecimalPlaces = 0;
            this.nsRightScore.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsRightScore.InterceptArrowKeys = true;
            this.nsRightScore.IsEmpty = false;
            this.nsRightScore.Location = new System.Drawing.Point(606, 99);
            this.nsRightScore.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.nsRightScore.Maximum = new decimal(new int[] {
            199,
            0,
            0,
            0});
            this.nsRightScore.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsRightScore.Name = "nsRightScore";
            this.nsRightScore.ReadOnly = false;
            this.nsRightScore.ShowClearButton = true;
            this.nsRightScore.Size = new System.Drawing.Size(115, 25);
            this.nsRightScore.TabIndex = 14;
            this.nsRightScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nsRightScore.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsRightScore.ValueString = "0";
            // 
            // btnPeriodTimeSet
            // 
            this.btnPeriodTimeSet.BackColor = System.Drawing.Color.Transparent;
            this.btnPeriodTimeSet.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnPeriodTimeSet.Location = new System.Drawing.Point(479, 62);
            this.btnPeriodTimeSet.Name = "btnPeriodTimeSet";
            this.btnPeriodTimeSet.Size = new System.Drawing.Size(61, 25);
            this.btnPeriodTimeSet.TabIndex = 6;
            this.btnPeriodTimeSet.Text = "Set";
            this.btnPeriodTimeSet.UseVisualStyleBackColor = false;
            // 
            // lblPeriodTime
            // 
            this.lblPeriodTime.AutoEllipsis = true;
            this.lblPeriodTime.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodTime.Location = new System.Drawing.Point(281, 40);
            this.lblPeriodTime.Name = "lblPeriodTime";
            this.lblPeriodTime.Size = new System.Drawing.Size(259, 18);
            this.lblPeriodTime.TabIndex = 4;
            this.lblPeriodTime.Text = "PERIOD TIME";
            this.lblPeriodTime.UseMnemonic = false;
            // 
            // btnLeftScoreSet
            // 
            this.btnLeftScoreSet.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftScoreSet.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.btnLeftScoreSet.Location = new System.Drawing.Point(153, 99);
            this.btnLeftScoreSet.Name = "btnLeftScoreSet";
            this.btnLeftScoreSet.Size = new System.Drawing.Size(61, 25);
            this.btnLeftScoreSet.TabIndex = 3;
            this.btnLeftScoreSet.Text = "Set";
            this.btnLeftScoreSet.UseVisualStyleBackColor = false;
            // 
            // lblLeftScore
            // 
            this.lblLeftScore.AutoEllipsis = true;
            this.lblLeftScore.Font = new System.Drawing.Font("Arial", 11.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftScore.Location = new System.Drawing.Point(30, 77);
            this.lblLeftScore.Name = "lblLeftScore";
            this.lblLeftScore.Size = new System.Drawing.Size(184, 18);
            this.lblLeftScore.TabIndex = 1;
            this.lblLeftScore.Text = "SCORE";
            this.lblLeftScore.UseMnemonic = false;
            // 
            // nsLeftScore
            // 
            this.nsLeftScore.AutoSize = true;
            this.nsLeftScore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nsLeftScore.BoxFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nsLeftScore.BoxWidth = 40;
            this.nsLeftScore.ButtonWidth = 20;
            this.nsLeftScore.ButtonWidthAutoSize = true;
            this.nsLeftScore.CanClear = true;
            this.nsLeftScore.DecimalPlaces = 0;
            this.nsLeftScore.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsLeftScore.InterceptArrowKeys = true;
            this.nsLeftScore.IsEmpty = false;
            this.nsLeftScore.Location = new System.Drawing.Point(30, 99);
            this.nsLeftScore.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.nsLeftScore.Maximum = new decimal(new int[] {
            199,
            0,
            0,
            0});
            this.nsLeftScore.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsLeftScore.Name = "nsLeftScore";
            this.nsLeftScore.ReadOnly = false;
            this.nsLeftScore.ShowClearButton = true;
            this.nsLeftScore.Size = new System.Drawing.Size(115, 25);
            this.nsLeftScore.TabIndex = 2;
            this.nsLeftScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nsLeftScore.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nsLeftScore.ValueString = "0";
            // 
            // lblLeftTeamName
            // 
            this.lblLeftTeamName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftTeamName.Location = new System.Drawing.Point(20, 20);
            this.lblLeftTeamName.Name = "lblLeftTeamName";
            this.lblLeftTeamName.Size = new System.Drawing.Size(205, 28);
            this.lblLeftTeamName.TabIndex = 0;
            this.lblLeftTeamName.Text = "Label1";
            this.lblLeftTeamName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLeftTeamName.UseMnemonic = false;
            // 
            // lblRightTeamName
            // 
            this.lblRightTeamName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRightTeamName.Location = new System.Drawing.Point(596, 20);
            this.lblRightTeamName.Name = "lblRightTeamName";
            this.lblRightTeamName.Size = new System.Drawing.Size(205, 28);
            this.lblRightTeamName.TabIndex = 12;
            this.lblRightTeamName.Text = "Label1";
            this.lblRightTeamName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRightTeamName.UseMnemonic = false;
            // 
            // ShapeContainer1
            // 
            this.ShapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.ShapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.ShapeContainer1.Name = "ShapeContainer1";
            this.ShapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineMiddleRight,
            this.lineMiddleLeft});
            this.ShapeContainer1.Size = new System.Drawing.Size(821, 316);
            this.ShapeContainer1.TabIndex = 24;
            this.ShapeContainer1.TabStop = false;
            // 
            // lineMiddleRight
            // 
            this.lineMiddleRight.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.lineMiddleRight.Name = "lineMiddleRight";
            this.lineMiddleRight.X1 = 576;
            this.lineMiddleRight.X2 = 576;
            this.lineMiddleRight.Y1 = 20;
            this.lineMiddleRight.Y2 = 215;
            // 
            // lineMiddleLeft
            // 
            this.lineMiddleLeft.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.lineMiddleLeft.Name = "lineMiddleLeft";
            this.lineMiddleLeft.X1 = 245;
            this.lineMiddleLeft.X2 = 245;
            this.lineMiddleLeft.Y1 = 20;
            this.lineMiddleLeft.Y2 = 215;
            // 
            // ts2PeriodTime
            // 
            this.ts2PeriodTime.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ts2PeriodTime.BackColor = System.Drawing.Color.Transparent;
            this.ts2PeriodTime.BoxWidthHours = 30L;
            this.ts2PeriodTime.BoxWidthMinutes = 35L;
            this.ts2PeriodTime.BoxWidthSeconds = 45L;
            this.ts2PeriodTime.ButtonWidth = 20;
            this.ts2PeriodTime.ButtonWidthAutoSize = true;
            this.ts2PeriodTime.CanClear = false;
            this.ts2PeriodTime.IsEmpty = false;
            this.ts2PeriodTime.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.ts2PeriodTime.LabelWidth = 0L;
            this.ts2PeriodTime.Location = new System.Drawing.Point(281, 62);
            this.ts2PeriodTime.MaxHours = 0L;
            this.ts2PeriodTime.MaxMinutes = 99L;
            this.ts2PeriodTime.MaxSeconds = new decimal(new int[] {
            599,
            0,
            0,
            65536});
            this.ts2PeriodTime.MinHours = 0L;
            this.ts2PeriodTime.MinMinutes = 0L;
            this.ts2PeriodTime.MinSeconds = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ts2PeriodTime.Name = "ts2PeriodTime";
            this.ts2PeriodTime.SecondsDecimals = 1;
            this.ts2PeriodTime.ShowClearButton = false;
            this.ts2PeriodTime.Size = new System.Drawing.Size(192, 25);
            this.ts2PeriodTime.TabIndex = 5;
            this.ts2PeriodTime.Time = System.TimeSpan.Parse("00:59:59.9000000");
            this.ts2PeriodTime.TimeFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ts2PeriodTime.TimeLabel = "";
            // 
            // nsPeriod
            // 
            this.nsPeriod.AutoSize = true;
            this.nsPeriod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.nsPeriod.BoxFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nsPeriod.BoxWidth = 35;
            this.nsPeriod.ButtonWidth = 20;
            this.nsPeriod.ButtonWidthAutoSize = true;
            this.nsPeriod.CanClear = true;
            this.nsPeriod.DecimalPlaces = 0;
            this.nsPeriod.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsPeriod.InterceptArrowKeys = true;
            this.nsPeriod.IsEmpty = false;
            this.nsPeriod.Location = new System.Drawing.Point(321, 170);
            this.nsPeriod.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.nsPeriod.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nsPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsPeriod.Name = "nsPeriod";
            this.nsPeriod.ReadOnly = false;
            this.nsPeriod.ShowClearButton = true;
            this.nsPeriod.Size = new System.Drawing.Size(110, 25);
            this.nsPeriod.TabIndex = 10;
            this.nsPeriod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nsPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nsPeriod.ValueString = "1";
            // 
            // frmCorrection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(821, 316);
            this.Controls.Add(this.nsPeriod);
            this.Controls.Add(this.ts2PeriodTime);
            this.Controls.Add(this.lblRightTeamName);
            this.Controls.Add(this.lblLeftTeamName);
            this.Controls.Add(this.nsRightScore);
            this.Controls.Add(this.btnRightScoreSet);
            this.Controls.Add(this.lblRightScore);
            this.Controls.Add(this.nsLeftScore);
            this.Controls.Add(this.lblPeriodTimeMin);
            this.Controls.Add(this.btnLeftScoreSet);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblLeftScore);
            this.Controls.Add(this.btnPeriodSet);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.lblPeriodTimeSec);
            this.Controls.Add(this.btnPeriodTimeSet);
            this.Controls.Add(this.lblPeriodTime);
            this.Controls.Add(this.ShapeContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCorrection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Correction Screen";
            this.Disposed += new System.EventHandler(this.frmCorrection_Disposed);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCorrection_FormClosed);
            this.Load += new System.EventHandler(this.frmCorrection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nsRightScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsLeftScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ts2PeriodTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nsPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		internal System.Windows.Forms.Label lblPeriodTimeMin;
		private System.Windows.Forms.Button _btnClose;
		
		internal System.Windows.Forms.Button btnClose
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnClose;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = this.btnClose_Click;
				if (this._btnClose != null)
				{
					this._btnClose.Click -= value2;
				}
				this._btnClose = value;
				if (this._btnClose != null)
				{
					this._btnClose.Click += value2;
				}
			}
		}
		
		private System.Windows.Forms.Button _btnPeriodSet;
		
		internal System.Windows.Forms.Button btnPeriodSet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnPeriodSet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = this.btnPeriodSet_Click;
				if (this._btnPeriodSet != null)
				{
					this._btnPeriodSet.Click -= value2;
				}
				this._btnPeriodSet = value;
				if (this._btnPeriodSet != null)
				{
					this._btnPeriodSet.Click += value2;
				}
			}
		}
		internal System.Windows.Forms.Label lblPeriod;
		
		private System.Windows.Forms.Button _btnRightScoreSet;
		
		internal System.Windows.Forms.Button btnRightScoreSet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnRightScoreSet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = this.btnRightScoreSet_Click;
				if (this._btnRightScoreSet != null)
				{
					this._btnRightScoreSet.Click -= value2;
				}
				this._btnRightScoreSet = value;
				if (this._btnRightScoreSet != null)
				{
					this._btnRightScoreSet.Click += value2;
				}
			}
		}
		internal System.Windows.Forms.Label lblRightScore;
		internal System.Windows.Forms.Label lblPeriodTimeSec;
		
		private System.Windows.Forms.Button _btnPeriodTimeSet;
		
		internal System.Windows.Forms.Button btnPeriodTimeSet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnPeriodTimeSet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = this.btnPeriodTimeSet_Click;
				if (this._btnPeriodTimeSet != null)
				{
					this._btnPeriodTimeSet.Click -= value2;
				}
				this._btnPeriodTimeSet = value;
				if (this._btnPeriodTimeSet != null)
				{
					this._btnPeriodTimeSet.Click += value2;
				}
			}
		}
		internal System.Windows.Forms.Label lblPeriodTime;
		
		private System.Windows.Forms.Button _btnLeftScoreSet;
		
		internal System.Windows.Forms.Button btnLeftScoreSet
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _btnLeftScoreSet;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				System.EventHandler value2 = this.btnLeftScoreSet_Click;
				if (this._btnLeftScoreSet != null)
				{
					this._btnLeftScoreSet.Click -= value2;
				}
				this._btnLeftScoreSet = value;
				if (this._btnLeftScoreSet != null)
				{
					this._btnLeftScoreSet.Click += value2;
				}
			}
		}
		internal System.Windows.Forms.Label lblLeftScore;
		private GALRARIX.Options.NumberSelect _nsLeftScore;
		
		internal GALRARIX.Options.NumberSelect nsLeftScore
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _nsLeftScore;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_nsLeftScore = value;
			}
		}
		
		private GALRARIX.Options.NumberSelect _nsRightScore;
		
		internal GALRARIX.Options.NumberSelect nsRightScore
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _nsRightScore;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_nsRightScore = value;
			}
		}
		
		private System.Windows.Forms.Label _lblLeftTeamName;
		
		internal System.Windows.Forms.Label lblLeftTeamName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblLeftTeamName;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblLeftTeamName = value;
			}
		}
		
		private System.Windows.Forms.Label _lblRightTeamName;
		
		internal System.Windows.Forms.Label lblRightTeamName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lblRightTeamName;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lblRightTeamName = value;
			}
		}
		
		private Microsoft.VisualBasic.PowerPacks.ShapeContainer _ShapeContainer1;
		
		internal Microsoft.VisualBasic.PowerPacks.ShapeContainer ShapeContainer1
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ShapeContainer1;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ShapeContainer1 = value;
			}
		}
		private GALRARIX.Options.TimeSelect2 _ts2PeriodTime;
		
		internal GALRARIX.Options.TimeSelect2 ts2PeriodTime
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _ts2PeriodTime;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ts2PeriodTime = value;
			}
		}
		
		private GALRARIX.Options.NumberSelect _nsPeriod;
		
		internal GALRARIX.Options.NumberSelect nsPeriod
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _nsPeriod;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_nsPeriod = value;
			}
		}
		
		private Microsoft.VisualBasic.PowerPacks.LineShape _lineMiddleLeft;
		
		internal Microsoft.VisualBasic.PowerPacks.LineShape lineMiddleLeft
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lineMiddleLeft;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lineMiddleLeft = value;
			}
		}
		
		private Microsoft.VisualBasic.PowerPacks.LineShape _lineMiddleRight;
		
		internal Microsoft.VisualBasic.PowerPacks.LineShape lineMiddleRight
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return _lineMiddleRight;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_lineMiddleRight = value;
			}
		}
	}
}
