using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace PF_Comparer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Form2 : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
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
		
		[AccessedThroughProperty("TextBox1")]
		private System.Windows.Forms.TextBox _TextBox1;
		[AccessedThroughProperty("TextBox2")]
		private System.Windows.Forms.TextBox _TextBox2;
		[AccessedThroughProperty("Button1")]
		private System.Windows.Forms.Button _Button1;
		[AccessedThroughProperty("Button2")]
		private System.Windows.Forms.Button _Button2;
		[AccessedThroughProperty("Button3")]
		private System.Windows.Forms.Button _Button3;
		[AccessedThroughProperty("OpenFileDialog1")]
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;
		[AccessedThroughProperty("OpenFileDialog2")]
		private System.Windows.Forms.OpenFileDialog _OpenFileDialog2;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			TextBox1 = new System.Windows.Forms.TextBox();
			TextBox2 = new System.Windows.Forms.TextBox();
			Button1 = new System.Windows.Forms.Button();
			Button2 = new System.Windows.Forms.Button();
			Button3 = new System.Windows.Forms.Button();
			OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			OpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			//
			//TextBox1
			//
			this.TextBox1.Location = new System.Drawing.Point(14, 12);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(372, 20);
			this.TextBox1.TabIndex = 0;
			//
			//TextBox2
			//
			this.TextBox2.Location = new System.Drawing.Point(14, 53);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(372, 20);
			this.TextBox2.TabIndex = 1;
			//
			//Button1
			//
			this.Button1.Location = new System.Drawing.Point(402, 12);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(92, 22);
			this.Button1.TabIndex = 4;
			this.Button1.Text = "DGIndex.exe";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//Button2
			//
			this.Button2.Location = new System.Drawing.Point(402, 53);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(92, 22);
			this.Button2.TabIndex = 5;
			this.Button2.Text = "DGDecode.dll";
			this.Button2.UseVisualStyleBackColor = true;
			//
			//Button3
			//
			this.Button3.Location = new System.Drawing.Point(151, 104);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(190, 26);
			this.Button3.TabIndex = 6;
			this.Button3.Text = "Close";
			this.Button3.UseVisualStyleBackColor = true;
			//
			//OpenFileDialog1
			//
			this.OpenFileDialog1.FileName = "OpenFileDialog1";
			this.OpenFileDialog1.Filter = "DGIndex.exe|*.exe";
			//
			//OpenFileDialog2
			//
			this.OpenFileDialog2.FileName = "OpenFileDialog2";
			this.OpenFileDialog2.Filter = "DGDecode.dll|*.dll";
			//
			//Form2
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(506, 153);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.TextBox2);
			this.Controls.Add(this.TextBox1);
			this.Name = "Form2";
			this.Text = "Set Path";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		internal virtual System.Windows.Forms.TextBox TextBox1 {
			[DebuggerNonUserCode()]
			get { return _TextBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _TextBox1 = value; }
		}
		internal virtual System.Windows.Forms.TextBox TextBox2 {
			[DebuggerNonUserCode()]
			get { return _TextBox2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _TextBox2 = value; }
		}
		internal virtual System.Windows.Forms.Button Button1 {
			[DebuggerNonUserCode()]
			get { return _Button1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_Button1 != null)
					_Button1.Click -= Button1_Click;
				_Button1 = value;
				if (_Button1 != null)
					_Button1.Click += Button1_Click;
			}
		}
		internal virtual System.Windows.Forms.Button Button2 {
			[DebuggerNonUserCode()]
			get { return _Button2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_Button2 != null)
					_Button2.Click -= Button2_Click;
				_Button2 = value;
				if (_Button2 != null)
					_Button2.Click += Button2_Click;
			}
		}
		internal virtual System.Windows.Forms.Button Button3 {
			[DebuggerNonUserCode()]
			get { return _Button3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set {
				if (_Button3 != null)
					_Button3.Click -= Button3_Click;
				_Button3 = value;
				if (_Button3 != null)
					_Button3.Click += Button3_Click;
			}
		}
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1 {
			[DebuggerNonUserCode()]
			get { return _OpenFileDialog1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _OpenFileDialog1 = value; }
		}
		internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog2 {
			[DebuggerNonUserCode()]
			get { return _OpenFileDialog2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode()]
			set { _OpenFileDialog2 = value; }
		}
	}

}
