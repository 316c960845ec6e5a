#pragma warning disable 1591

namespace caw_minimonitor
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.lbox = new System.Windows.Forms.ListBox();
			this.Groupbox_main = new System.Windows.Forms.GroupBox();
			this.Label_sq_mod2 = new System.Windows.Forms.Label();
			this.Label_sq_mod1 = new System.Windows.Forms.Label();
			this.Label_ip_mod2 = new System.Windows.Forms.Label();
			this.Label_dialstate_mod2 = new System.Windows.Forms.Label();
			this.Label_ip_mod1 = new System.Windows.Forms.Label();
			this.Label_dialstate_mod1 = new System.Windows.Forms.Label();
			this.Label_op_mod2 = new System.Windows.Forms.Label();
			this.Label_op_mod1 = new System.Windows.Forms.Label();
			this.Progbar_mod2 = new caw_minimonitor.StyleLessProgressbar();
			this.Progbar_mod1 = new caw_minimonitor.StyleLessProgressbar();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Txtbox_ipaddr = new System.Windows.Forms.TextBox();
			this.Btn_Connect = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.Label_Statusbar = new System.Windows.Forms.Label();
			this.Groupbox_main.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbox
			// 
			this.lbox.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbox.FormattingEnabled = true;
			this.lbox.ItemHeight = 11;
			this.lbox.Location = new System.Drawing.Point(538, 63);
			this.lbox.Name = "lbox";
			this.lbox.ScrollAlwaysVisible = true;
			this.lbox.Size = new System.Drawing.Size(183, 37);
			this.lbox.TabIndex = 1;
			this.lbox.Visible = false;
			// 
			// Groupbox_main
			// 
			this.Groupbox_main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Groupbox_main.Controls.Add(this.Label_sq_mod2);
			this.Groupbox_main.Controls.Add(this.Label_sq_mod1);
			this.Groupbox_main.Controls.Add(this.Label_ip_mod2);
			this.Groupbox_main.Controls.Add(this.Label_dialstate_mod2);
			this.Groupbox_main.Controls.Add(this.Label_ip_mod1);
			this.Groupbox_main.Controls.Add(this.Label_dialstate_mod1);
			this.Groupbox_main.Controls.Add(this.Label_op_mod2);
			this.Groupbox_main.Controls.Add(this.Label_op_mod1);
			this.Groupbox_main.Controls.Add(this.Progbar_mod2);
			this.Groupbox_main.Controls.Add(this.Progbar_mod1);
			this.Groupbox_main.Controls.Add(this.label2);
			this.Groupbox_main.Controls.Add(this.label1);
			this.Groupbox_main.Location = new System.Drawing.Point(2, 31);
			this.Groupbox_main.Name = "Groupbox_main";
			this.Groupbox_main.Size = new System.Drawing.Size(360, 116);
			this.Groupbox_main.TabIndex = 3;
			this.Groupbox_main.TabStop = false;
			this.Groupbox_main.Text = "groupBox1";
			// 
			// Label_sq_mod2
			// 
			this.Label_sq_mod2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_sq_mod2.Location = new System.Drawing.Point(80, 88);
			this.Label_sq_mod2.Name = "Label_sq_mod2";
			this.Label_sq_mod2.Size = new System.Drawing.Size(100, 18);
			this.Label_sq_mod2.TabIndex = 12;
			// 
			// Label_sq_mod1
			// 
			this.Label_sq_mod1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_sq_mod1.Location = new System.Drawing.Point(80, 36);
			this.Label_sq_mod1.Name = "Label_sq_mod1";
			this.Label_sq_mod1.Size = new System.Drawing.Size(100, 18);
			this.Label_sq_mod1.TabIndex = 11;
			// 
			// Label_ip_mod2
			// 
			this.Label_ip_mod2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_ip_mod2.Location = new System.Drawing.Point(264, 88);
			this.Label_ip_mod2.Name = "Label_ip_mod2";
			this.Label_ip_mod2.Size = new System.Drawing.Size(90, 18);
			this.Label_ip_mod2.TabIndex = 10;
			// 
			// Label_dialstate_mod2
			// 
			this.Label_dialstate_mod2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_dialstate_mod2.Location = new System.Drawing.Point(186, 88);
			this.Label_dialstate_mod2.Name = "Label_dialstate_mod2";
			this.Label_dialstate_mod2.Size = new System.Drawing.Size(76, 18);
			this.Label_dialstate_mod2.TabIndex = 9;
			// 
			// Label_ip_mod1
			// 
			this.Label_ip_mod1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_ip_mod1.Location = new System.Drawing.Point(264, 35);
			this.Label_ip_mod1.Name = "Label_ip_mod1";
			this.Label_ip_mod1.Size = new System.Drawing.Size(90, 18);
			this.Label_ip_mod1.TabIndex = 8;
			// 
			// Label_dialstate_mod1
			// 
			this.Label_dialstate_mod1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_dialstate_mod1.Location = new System.Drawing.Point(186, 35);
			this.Label_dialstate_mod1.Name = "Label_dialstate_mod1";
			this.Label_dialstate_mod1.Size = new System.Drawing.Size(76, 18);
			this.Label_dialstate_mod1.TabIndex = 6;
			// 
			// Label_op_mod2
			// 
			this.Label_op_mod2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_op_mod2.Location = new System.Drawing.Point(186, 69);
			this.Label_op_mod2.Name = "Label_op_mod2";
			this.Label_op_mod2.Size = new System.Drawing.Size(168, 18);
			this.Label_op_mod2.TabIndex = 5;
			// 
			// Label_op_mod1
			// 
			this.Label_op_mod1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_op_mod1.Location = new System.Drawing.Point(186, 16);
			this.Label_op_mod1.Name = "Label_op_mod1";
			this.Label_op_mod1.Size = new System.Drawing.Size(168, 18);
			this.Label_op_mod1.TabIndex = 4;
			// 
			// Progbar_mod2
			// 
			this.Progbar_mod2.BackColor = System.Drawing.Color.Black;
			this.Progbar_mod2.ForeColor = System.Drawing.Color.YellowGreen;
			this.Progbar_mod2.Location = new System.Drawing.Point(80, 69);
			this.Progbar_mod2.Maximum = 31;
			this.Progbar_mod2.Name = "Progbar_mod2";
			this.Progbar_mod2.Size = new System.Drawing.Size(100, 18);
			this.Progbar_mod2.Step = 1;
			this.Progbar_mod2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.Progbar_mod2.TabIndex = 3;
			// 
			// Progbar_mod1
			// 
			this.Progbar_mod1.BackColor = System.Drawing.Color.Black;
			this.Progbar_mod1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.Progbar_mod1.Location = new System.Drawing.Point(80, 16);
			this.Progbar_mod1.Maximum = 31;
			this.Progbar_mod1.Name = "Progbar_mod1";
			this.Progbar_mod1.Size = new System.Drawing.Size(100, 18);
			this.Progbar_mod1.Step = 1;
			this.Progbar_mod1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.Progbar_mod1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(7, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(67, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "Module 2:";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(7, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Module 1:";
			// 
			// Txtbox_ipaddr
			// 
			this.Txtbox_ipaddr.Location = new System.Drawing.Point(76, 6);
			this.Txtbox_ipaddr.Name = "Txtbox_ipaddr";
			this.Txtbox_ipaddr.Size = new System.Drawing.Size(198, 20);
			this.Txtbox_ipaddr.TabIndex = 4;
			// 
			// Btn_Connect
			// 
			this.Btn_Connect.Location = new System.Drawing.Point(2, 6);
			this.Btn_Connect.Name = "Btn_Connect";
			this.Btn_Connect.Size = new System.Drawing.Size(68, 20);
			this.Btn_Connect.TabIndex = 5;
			this.Btn_Connect.Text = "Connect";
			this.Btn_Connect.UseVisualStyleBackColor = true;
			this.Btn_Connect.Click += new System.EventHandler(this.Btn_ConnectClick);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(282, 6);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(80, 20);
			this.button3.TabIndex = 6;
			this.button3.Text = "Select Logfile";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.Button3Click);
			// 
			// Label_Statusbar
			// 
			this.Label_Statusbar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Label_Statusbar.Location = new System.Drawing.Point(2, 148);
			this.Label_Statusbar.Name = "Label_Statusbar";
			this.Label_Statusbar.Size = new System.Drawing.Size(360, 19);
			this.Label_Statusbar.TabIndex = 7;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(364, 168);
			this.Controls.Add(this.Label_Statusbar);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.Btn_Connect);
			this.Controls.Add(this.Txtbox_ipaddr);
			this.Controls.Add(this.Groupbox_main);
			this.Controls.Add(this.lbox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "DalvaVel minimon";
			this.Groupbox_main.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Label Label_sq_mod1;
		private System.Windows.Forms.Label Label_sq_mod2;
		private System.Windows.Forms.Label Label_Statusbar;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Label Label_ip_mod1;
		private System.Windows.Forms.Label Label_ip_mod2;
		private System.Windows.Forms.Label Label_dialstate_mod1;
		private System.Windows.Forms.Label Label_dialstate_mod2;
		private caw_minimonitor.StyleLessProgressbar Progbar_mod1;
		private caw_minimonitor.StyleLessProgressbar Progbar_mod2;
		private System.Windows.Forms.Label Label_op_mod1;
		private System.Windows.Forms.Label Label_op_mod2;
		private System.Windows.Forms.Button Btn_Connect;
		private System.Windows.Forms.TextBox Txtbox_ipaddr;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox Groupbox_main;
		private System.Windows.Forms.ListBox lbox;
	}
}

#pragma warning restore 1591
