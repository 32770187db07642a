/*
 * Shows a small, 75% opaque, always-on-top window that reports the version and folder of two
 * assemblies: the one containing this code and the process's entry assembly. The constructor reads
 * both through reflection into local strings first. It then builds the controls with
 * InitializeComponent and copies the strings into the group box captions and labels.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace Telveria.Protocol.Screen
{
	public class DebugForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label DllVersion;
		private System.Windows.Forms.Label DllLocation;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox DllGroup;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox AppGroup;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label AppLocation;
		private System.Windows.Forms.Label AppVersion;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DebugForm()
		{
			string Dll_version = null;
			string Dll_name = null;
			string Dll_location = null;
			string App_version = null;
			string App_name = null;
			string App_location = null;

			Assembly theAssembly = Assembly.GetExecutingAssembly();
			AssemblyName Dll_Info = theAssembly.GetName();
			Version Dll_version_num = Dll_Info.Version;
			if(Dll_version_num.Revision == 0)
				Dll_version = Dll_version_num.Major + "." + Dll_version_num.Minor + "." + Dll_version_num.Build;
			else
				Dll_version = Dll_version_num.Major + "." + Dll_version_num.Minor + "." + Dll_version_num.Build + " Rev" + Dll_version_num.Revision;
			Dll_name = Dll_Info.Name;
			// Location is the full file path; only its folder is displayed further down.
			Dll_location = theAssembly.Location;


			// GetEntryAssembly returns null when the process was not started from a managed
			// executable, so the fallback branch supplies placeholder text instead of reading a
			// null assembly.
			theAssembly = Assembly.GetEntryAssembly();
			if(theAssembly != null)
			{
				AssemblyName App_Info = theAssembly.GetName();
				Version App_version_num = App_Info.Version;
				if(App_version_num.Revision == 0)
					App_version = App_version_num.Major + "." + App_version_num.Minor + "." + App_version_num.Build;
				else
					App_version = App_version_num.Major + "." + App_version_num.Minor + "." + App_version_num.Build + " Rev" + App_version_num.Revision;
				App_name = App_Info.Name;
				App_location = theAssembly.Location;
			}
			else
			{
				App_version = "Unknown";
				App_name = "Unknown - Possible Delphi";
				App_location = "Unknown";
			}


			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These assignments must follow InitializeComponent, because the label and group box
			// fields are null until it creates them.
			DllGroup.Text = Dll_name;
			DllVersion.Text = Dll_version;
			DllLocation.Text = Path.GetDirectoryName(Dll_location);

			AppGroup.Text = App_name;
			AppVersion.Text = App_version;
			// In the fallback case the location is the bare word "Unknown", which has no directory
			// part, so this label comes out empty.
			AppLocation.Text = Path.GetDirectoryName(App_location);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DllVersion = new System.Windows.Forms.Label();
			this.DllLocation = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.DllGroup = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.AppGroup = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.AppLocation = new System.Windows.Forms.Label();
			this.AppVersion = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.DllGroup.SuspendLayout();
			this.AppGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// DllVersion
			// 
			this.DllVersion.Location = new System.Drawing.Point(68, 15);
			this.DllVersion.Name = "DllVersion";
			this.DllVersion.Size = new System.Drawing.Size(232, 18);
			this.DllVersion.TabIndex = 0;
			this.DllVersion.Text = "x.y.z";
			// 
			// DllLocation
			// 
			this.DllLocation.Location = new System.Drawing.Point(68, 34);
			this.DllLocation.Name = "DllLocation";
			this.DllLocation.Size = new System.Drawing.Size(232, 37);
			this.DllLocation.TabIndex = 1;
			this.DllLocation.Text = "Location";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(9, 34);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 20);
			this.label1.TabIndex = 2;
			this.label1.Text = "Location:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// DllGroup
			// 
			this.DllGroup.Controls.Add(this.label2);
			this.DllGroup.Controls.Add(this.DllLocation);
			this.DllGroup.Controls.Add(this.DllVersion);
			this.DllGroup.Controls.Add(this.label1);
			this.DllGroup.Location = new System.Drawing.Point(3, 2);
			this.DllGroup.Name = "DllGroup";
			this.DllGroup.Size = new System.Drawing.Size(306, 75);
			this.DllGroup.TabIndex = 3;
			this.DllGroup.TabStop = false;
			this.DllGroup.Text = "DllGroup";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 20);
			this.label2.TabIndex = 3;
			this.label2.Text = "Version:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AppGroup
			// 
			this.AppGroup.Controls.Add(this.label3);
			this.AppGroup.Controls.Add(this.AppLocation);
			this.AppGroup.Controls.Add(this.AppVersion);
			this.AppGroup.Controls.Add(this.label6);
			this.AppGroup.Location = new System.Drawing.Point(3, 83);
			this.AppGroup.Name = "AppGroup";
			this.AppGroup.Size = new System.Drawing.Size(306, 75);
			this.AppGroup.TabIndex = 4;
			this.AppGroup.TabStop = false;
			this.AppGroup.Text = "AppGroup";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 15);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "Version:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AppLocation
			// 
			this.AppLocation.Location = new System.Drawing.Point(68, 34);
			this.AppLocation.Name = "AppLocation";
			this.AppLocation.Size = new System.Drawing.Size(232, 37);
			this.AppLocation.TabIndex = 1;
			this.AppLocation.Text = "Location";
			// 
			// AppVersion
			// 
			this.AppVersion.Location = new System.Drawing.Point(68, 15);
			this.AppVersion.Name = "AppVersion";
			this.AppVersion.Size = new System.Drawing.Size(232, 18);
			this.AppVersion.TabIndex = 0;
			this.AppVersion.Text = "x.y.z";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 34);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 20);
			this.label6.TabIndex = 2;
			this.label6.Text = "Location:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// DebugForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(313, 165);
			this.Controls.Add(this.AppGroup);
			this.Controls.Add(this.DllGroup);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DebugForm";
			this.Opacity = 0.75D;
			this.ShowIcon = false;
			this.Text = "vbServerProtocol";
			this.TopMost = true;
			this.DllGroup.ResumeLayout(false);
			this.AppGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
