namespace Telveria.Common.Print
{
	partial class PrintOptions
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
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintOptions));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RBLandscape = new System.Windows.Forms.RadioButton();
			this.RBPortrait = new System.Windows.Forms.RadioButton();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.TBHeight = new System.Windows.Forms.TextBox();
			this.TBWidth = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.CBPaperType = new System.Windows.Forms.ComboBox();
			this.CBColorMode = new System.Windows.Forms.ComboBox();
			this.CBPort = new System.Windows.Forms.ComboBox();
			this.CBPrinterType = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.TBNetworkPath = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RBLandscape);
			this.groupBox1.Controls.Add(this.RBPortrait);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// RBLandscape
			// 
			resources.ApplyResources(this.RBLandscape, "RBLandscape");
			this.RBLandscape.Name = "RBLandscape";
			this.RBLandscape.UseVisualStyleBackColor = true;
			this.RBLandscape.CheckedChanged += new System.EventHandler(this.RBLandscape_CheckedChanged);
			// 
			// RBPortrait
			// 
			this.RBPortrait.Checked = true;
			resources.ApplyResources(this.RBPortrait, "RBPortrait");
			this.RBPortrait.Name = "RBPortrait";
			this.RBPortrait.TabStop = true;
			this.RBPortrait.UseVisualStyleBackColor = true;
			this.RBPortrait.CheckedChanged += new System.EventHandler(this.RBPortrait_CheckedChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.TBHeight);
			this.groupBox2.Controls.Add(this.TBWidth);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label5);
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// TBHeight
			// 
			resources.ApplyResources(this.TBHeight, "TBHeight");
			this.TBHeight.Name = "TBHeight";
			// 
			// TBWidth
			// 
			resources.ApplyResources(this.TBWidth, "TBWidth");
			this.TBWidth.Name = "TBWidth";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// CBPaperType
			// 
			this.CBPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBPaperType.FormattingEnabled = true;
			resources.ApplyResources(this.CBPaperType, "CBPaperType");
			this.CBPaperType.Name = "CBPaperType";
			this.CBPaperType.SelectedIndexChanged += new System.EventHandler(this.CBPaperType_SelectedIndexChanged);
			// 
			// CBColorMode
			// 
			this.CBColorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBColorMode.FormattingEnabled = true;
			resources.ApplyResources(this.CBColorMode, "CBColorMode");
			this.CBColorMode.Name = "CBColorMode";
			this.CBColorMode.SelectedIndexChanged += new System.EventHandler(this.CBColorMode_SelectedIndexChanged);
			// 
			// CBPort
			// 
			this.CBPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBPort.FormattingEnabled = true;
			resources.ApplyResources(this.CBPort, "CBPort");
			this.CBPort.Name = "CBPort";
			this.CBPort.SelectedIndexChanged += new System.EventHandler(this.CBPort_SelectedIndexChanged);
			// 
			// CBPrinterType
			// 
			this.CBPrinterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBPrinterType.FormattingEnabled = true;
			resources.ApplyResources(this.CBPrinterType, "CBPrinterType");
			this.CBPrinterType.Name = "CBPrinterType";
			this.CBPrinterType.SelectedIndexChanged += new System.EventHandler(this.CBPrinterType_SelectedIndexChanged);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// TBNetworkPath
			// 
			resources.ApplyResources(this.TBNetworkPath, "TBNetworkPath");
			this.TBNetworkPath.Name = "TBNetworkPath";
			this.TBNetworkPath.TextChanged += new System.EventHandler(this.TBNetworkPath_TextChanged);
			this.TBNetworkPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TBNetworkPath_KeyPress);
			// 
			// PrintOptions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TBNetworkPath);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.CBPrinterType);
			this.Controls.Add(this.CBPort);
			this.Controls.Add(this.CBColorMode);
			this.Controls.Add(this.CBPaperType);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Name = "PrintOptions";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RBLandscape;
		private System.Windows.Forms.RadioButton RBPortrait;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox TBHeight;
		private System.Windows.Forms.TextBox TBWidth;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox CBPaperType;
		private System.Windows.Forms.ComboBox CBColorMode;
		private System.Windows.Forms.ComboBox CBPort;
		private System.Windows.Forms.ComboBox CBPrinterType;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox TBNetworkPath;
	}
}
