/*
 * Builds an AviSynth comparison script from two picked video files and a few settings, writes it
 * to compare.avs in the application folder, and plays it in the embedded media player; playing the
 * script makes its metric filter write a log, and Get_Result reads a score back from that log. The
 * file-pick handlers map each extension to a source function. For raw MPEG streams they also write
 * and run a batch file that builds a temporary d2v index, and the stored path is swapped to point
 * at it. Settings persist in compare.txt as twelve lines in a fixed order, which Form1_Load reads
 * and Button7_Click writes. Compare relies on both files having been picked and on the tool paths
 * loaded at startup, and Get_Result relies on the log path Compare last chose.
 */
#pragma warning disable CS0169

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace PF_Comparer
{
    /// <summary>
    /// Main comparison window for PF Comparer GUI application.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Provides a graphical front-end for video quality comparison using AviSynth.
    /// Compares two video files (source vs encoded) and displays SSIM or PSNR quality metrics.
    /// </para>
    /// <para>
    /// <b>Major Components:</b>
    /// <list type="bullet">
    /// <item><description>Windows Media Player - Preview video files and quality frames</description></item>
    /// <item><description>File Selection - Browse and select source/encoded video files</description></item>
    /// <item><description>AviSynth Script Generation - Creates temporary .avs files for comparison</description></item>
    /// <item><description>Quality Settings - Configure trim, passes, resize, and quality measure options</description></item>
    /// <item><description>Result Display - Shows SSIM/PSNR quality metrics with visual preview</description></item>
    /// </list>
    /// </para>
    /// <para>
    /// <b>Workflow:</b>
    /// <list type="number">
    /// <item><description>Select source and encoded video files</description></item>
    /// <item><description>Configure optional settings (resize, trim, passes, quality measure)</description></item>
    /// <item><description>Click "Compare" to start AviSynth and begin quality measurement</description></item>
    /// <item><description>Click "Get Result" to display the final quality score and PF image</description></item>
    /// </list>
    /// </para>
    /// </remarks>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Button _Button1;
        private Button _Button3;
        private Button _Button2;
        private Button _Button4;
        private Button _Button5;
        private Button _Button6;
        private Button _Button8;
        private Button _Button7;
        private Timer _Timer1;
        private Button _Button9;
        /// <summary>
        /// Decoder plugin path that compare.avs loads with LoadPlugin; read from the first line of
        /// compare.txt and written back there by Button7_Click.
        /// </summary>
        public string dgdecodepath;
        /// <summary>
        /// Indexing program that the generated batch files run on raw MPEG inputs; second line of
        /// compare.txt.
        /// </summary>
        public string dgindexpath;
        /// <summary>
        /// Pass count as the text of ComboBox2's selected item, kept only for saving and restoring
        /// compare.txt.
        /// </summary>
        string passes;
        /// <summary>
        /// 1 when CheckBox3 was ticked, else 0; the same 1/0 flag form is used by trim and
        /// resizef_checked.
        /// </summary>
        int passes_checked;
        string resizef;
        int resizef_checked;
        int resolution_checked;
        int resolutiona;
        int resolutionb;
        /// <summary>
        /// Saved trim flag and saved start and end frames; the values actually used in the script
        /// are tra and trb.
        /// </summary>
        int trim;
        int trima;
        int trimb;
        /// <summary>
        /// Trim frames written into compare.avs; both are 0 when trimming is off.
        /// </summary>
        int tra;
        int trb;
        /// <summary>
        /// 1 stands for SSIM, and Button7_Click writes 2 for any other choice.
        /// </summary>
        int quali;
        /// <summary>
        /// Last line read while searching the PSNR log, and the flag that ends that search ("no"
        /// keeps looping).
        /// </summary>
        string psnr;
        string psnrsearch;
        string filesource;
        string fileencoded;
        /// <summary>
        /// Log path handed to the metric filter; filesavecsv is the same path without its
        /// four-character extension, and ".csv" is added to it for the SSIM output.
        /// </summary>
        string filesave;
        string filesavecsv;
        int textlength;
        /// <summary>
        /// Pass count, resize suffix and resize filter name as they go into the script.
        /// </summary>
        int realpasses;
        string realresize;
        string realfilter;
        /// <summary>
        /// AviSynth source function chosen from each file's extension, such as MPEG2Source.
        /// </summary>
        string extencoded;
        string extsource;
        /// <summary>
        /// 1 when the picked file was already a .d2v index, 0 otherwise; 0 together with
        /// MPEG2Source triggers the indexing batch step.
        /// </summary>
        int sourced2v;
        int encodedd2v;
        /// <summary>
        /// Extra argument text placed after the quoted file name in each source call: ", false" for
        /// AVISource, empty otherwise.
        /// </summary>
        string audio1;
        string audio2;
        string result;
        /// <summary>
        /// Reader and writer shared by every handler; each handler opens one, uses it and closes it
        /// before returning, so no file stays open between clicks.
        /// </summary>
        StreamReader objDateiLeser;
        StreamWriter objDateiMacher;

        [System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            // Load is subscribed before the controls are built, but Form1_Load only runs when the
            // form first loads, by which time InitializeComponent has created every control it
            // touches.
            Load += new EventHandler(Form1_Load);
            InitializeComponent();
        }
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // components holds Timer1, which was created with it as its container; the other
            // controls are disposed through the form's Controls by the base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            GroupBox1 = new System.Windows.Forms.GroupBox();
            Button3 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            AxWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            Button4 = new System.Windows.Forms.Button();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            OpenFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            Button5 = new System.Windows.Forms.Button();
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            Label3 = new System.Windows.Forms.Label();
            ComboBox2 = new System.Windows.Forms.ComboBox();
            CheckBox4 = new System.Windows.Forms.CheckBox();
            CheckBox3 = new System.Windows.Forms.CheckBox();
            TextBox4 = new System.Windows.Forms.TextBox();
            Label6 = new System.Windows.Forms.Label();
            TextBox3 = new System.Windows.Forms.TextBox();
            ComboBox1 = new System.Windows.Forms.ComboBox();
            Button8 = new System.Windows.Forms.Button();
            Button7 = new System.Windows.Forms.Button();
            Label5 = new System.Windows.Forms.Label();
            TextBox2 = new System.Windows.Forms.TextBox();
            TextBox1 = new System.Windows.Forms.TextBox();
            CheckBox1 = new System.Windows.Forms.CheckBox();
            Button6 = new System.Windows.Forms.Button();
            GroupBox3 = new System.Windows.Forms.GroupBox();
            Timer1 = new System.Windows.Forms.Timer(components);
            Button9 = new System.Windows.Forms.Button();
            GroupBox4 = new System.Windows.Forms.GroupBox();
            RadioButton3 = new System.Windows.Forms.RadioButton();
            RadioButton2 = new System.Windows.Forms.RadioButton();
            RadioButton1 = new System.Windows.Forms.RadioButton();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)AxWindowsMediaPlayer1).BeginInit();
            GroupBox2.SuspendLayout();
            GroupBox3.SuspendLayout();
            GroupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Button3);
            GroupBox1.Controls.Add(Button2);
            GroupBox1.Controls.Add(Button1);
            GroupBox1.Location = new System.Drawing.Point(16, 14);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(353, 146);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Files";
            // 
            // Button3
            // 
            Button3.Location = new System.Drawing.Point(16, 100);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(321, 30);
            Button3.TabIndex = 2;
            Button3.Text = "Save Log-File";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new System.Drawing.Point(16, 64);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(321, 30);
            Button2.TabIndex = 1;
            Button2.Text = "Open Encoded-File";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(16, 28);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(321, 30);
            Button1.TabIndex = 0;
            Button1.Text = "Open Source-File";
            Button1.UseVisualStyleBackColor = true;
            // 
            // AxWindowsMediaPlayer1
            // 
            AxWindowsMediaPlayer1.Enabled = true;
            AxWindowsMediaPlayer1.Location = new System.Drawing.Point(16, 172);
            AxWindowsMediaPlayer1.Name = "AxWindowsMediaPlayer1";
            AxWindowsMediaPlayer1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("AxWindowsMediaPlayer1.OcxState");
            AxWindowsMediaPlayer1.Size = new System.Drawing.Size(353, 282);
            AxWindowsMediaPlayer1.TabIndex = 1;
            // 
            // Button4
            // 
            Button4.Font = new System.Drawing.Font("Lucida Sans Unicode", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Button4.Location = new System.Drawing.Point(388, 381);
            Button4.Name = "Button4";
            Button4.Size = new System.Drawing.Size(171, 73);
            Button4.TabIndex = 2;
            Button4.Text = "Compare";
            Button4.UseVisualStyleBackColor = true;
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.Filter = "all supported Media|*.avs;*.avi;*.mpv;*.m1v;*.m2v;*.mpg;*.d2v";
            // 
            // OpenFileDialog2
            // 
            OpenFileDialog2.Filter = "all supported Media|*.avs;*.avi;*.mpv;*.m1v;*.m2v;*.mpg;*.d2v";
            // 
            // SaveFileDialog1
            // 
            SaveFileDialog1.DefaultExt = "txt";
            SaveFileDialog1.Filter = "Text-File|*.txt";
            // 
            // Button5
            // 
            Button5.Location = new System.Drawing.Point(565, 426);
            Button5.Name = "Button5";
            Button5.Size = new System.Drawing.Size(73, 28);
            Button5.TabIndex = 3;
            Button5.Text = "Exit";
            Button5.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            Label1.Location = new System.Drawing.Point(9, 31);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(66, 20);
            Label1.TabIndex = 4;
            Label1.Text = "Result:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label2.Location = new System.Drawing.Point(81, 31);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(146, 20);
            Label2.TabIndex = 5;
            Label2.Text = "... press compare ...";
            Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(Label3);
            GroupBox2.Controls.Add(ComboBox2);
            GroupBox2.Controls.Add(CheckBox4);
            GroupBox2.Controls.Add(CheckBox3);
            GroupBox2.Controls.Add(TextBox4);
            GroupBox2.Controls.Add(Label6);
            GroupBox2.Controls.Add(TextBox3);
            GroupBox2.Controls.Add(ComboBox1);
            GroupBox2.Controls.Add(Button8);
            GroupBox2.Controls.Add(Button7);
            GroupBox2.Controls.Add(Label5);
            GroupBox2.Controls.Add(TextBox2);
            GroupBox2.Controls.Add(TextBox1);
            GroupBox2.Controls.Add(CheckBox1);
            GroupBox2.Controls.Add(Button6);
            GroupBox2.Location = new System.Drawing.Point(388, 14);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(250, 230);
            GroupBox2.TabIndex = 6;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Settings";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(31, 58);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(57, 13);
            Label3.TabIndex = 23;
            Label3.Text = "Resolution";
            // 
            // ComboBox2
            // 
            ComboBox2.FormattingEnabled = true;
            ComboBox2.Items.AddRange(new object[] { "1", "2", "3" });
            ComboBox2.Location = new System.Drawing.Point(114, 86);
            ComboBox2.Name = "ComboBox2";
            ComboBox2.Size = new System.Drawing.Size(46, 21);
            ComboBox2.TabIndex = 22;
            ComboBox2.Text = "1";
            // 
            // CheckBox4
            // 
            CheckBox4.AutoSize = true;
            CheckBox4.Location = new System.Drawing.Point(15, 23);
            CheckBox4.Name = "CheckBox4";
            CheckBox4.Size = new System.Drawing.Size(83, 17);
            CheckBox4.TabIndex = 21;
            CheckBox4.Text = "Resize Filter";
            CheckBox4.UseVisualStyleBackColor = true;
            // 
            // CheckBox3
            // 
            CheckBox3.AutoSize = true;
            CheckBox3.Location = new System.Drawing.Point(15, 88);
            CheckBox3.Name = "CheckBox3";
            CheckBox3.Size = new System.Drawing.Size(60, 17);
            CheckBox3.TabIndex = 19;
            CheckBox3.Text = "Passes";
            CheckBox3.UseVisualStyleBackColor = true;
            // 
            // TextBox4
            // 
            TextBox4.Location = new System.Drawing.Point(188, 54);
            TextBox4.Name = "TextBox4";
            TextBox4.Size = new System.Drawing.Size(48, 20);
            TextBox4.TabIndex = 18;
            TextBox4.Text = "576";
            TextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new System.Drawing.Point(167, 56);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(16, 13);
            Label6.TabIndex = 17;
            Label6.Text = "to";
            // 
            // TextBox3
            // 
            TextBox3.Location = new System.Drawing.Point(113, 54);
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new System.Drawing.Size(48, 20);
            TextBox3.TabIndex = 15;
            TextBox3.Text = "720";
            TextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ComboBox1
            // 
            ComboBox1.FormattingEnabled = true;
            ComboBox1.Items.AddRange(new object[] { "BicubicResize", "BilinearResize", "LanczosResize" });
            ComboBox1.Location = new System.Drawing.Point(111, 20);
            ComboBox1.Name = "ComboBox1";
            ComboBox1.Size = new System.Drawing.Size(114, 21);
            ComboBox1.TabIndex = 12;
            ComboBox1.Text = "BicubicResize";
            // 
            // Button8
            // 
            Button8.Location = new System.Drawing.Point(133, 192);
            Button8.Name = "Button8";
            Button8.Size = new System.Drawing.Size(103, 24);
            Button8.TabIndex = 10;
            Button8.Text = "Reset";
            Button8.UseVisualStyleBackColor = true;
            // 
            // Button7
            // 
            Button7.Location = new System.Drawing.Point(15, 192);
            Button7.Name = "Button7";
            Button7.Size = new System.Drawing.Size(103, 24);
            Button7.TabIndex = 9;
            Button7.Text = "Save";
            Button7.UseVisualStyleBackColor = true;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(167, 120);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(16, 13);
            Label5.TabIndex = 8;
            Label5.Text = "to";
            // 
            // TextBox2
            // 
            TextBox2.Location = new System.Drawing.Point(189, 117);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(48, 20);
            TextBox2.TabIndex = 7;
            TextBox2.Text = "100";
            TextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // TextBox1
            // 
            TextBox1.Location = new System.Drawing.Point(113, 117);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(48, 20);
            TextBox1.TabIndex = 6;
            TextBox1.Text = "0";
            TextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new System.Drawing.Point(15, 119);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new System.Drawing.Size(93, 17);
            CheckBox1.TabIndex = 5;
            CheckBox1.Text = "Trim      Frame";
            CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            Button6.Location = new System.Drawing.Point(65, 157);
            Button6.Name = "Button6";
            Button6.Size = new System.Drawing.Size(120, 25);
            Button6.TabIndex = 0;
            Button6.Text = "Set Path";
            Button6.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(Label2);
            GroupBox3.Controls.Add(Label1);
            GroupBox3.Location = new System.Drawing.Point(388, 302);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(249, 70);
            GroupBox3.TabIndex = 7;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Result";
            // 
            // Timer1
            // 
            Timer1.Interval = 1000;
            // 
            // Button9
            // 
            Button9.Location = new System.Drawing.Point(565, 381);
            Button9.Name = "Button9";
            Button9.Size = new System.Drawing.Size(72, 39);
            Button9.TabIndex = 8;
            Button9.Text = "Get Result";
            Button9.UseVisualStyleBackColor = true;
            // 
            // GroupBox4
            // 
            GroupBox4.Controls.Add(RadioButton3);
            GroupBox4.Controls.Add(RadioButton2);
            GroupBox4.Controls.Add(RadioButton1);
            GroupBox4.Location = new System.Drawing.Point(388, 250);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(250, 46);
            GroupBox4.TabIndex = 9;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "Quality-Measure";
            // 
            // RadioButton3
            // 
            RadioButton3.AutoSize = true;
            RadioButton3.Enabled = false;
            RadioButton3.Location = new System.Drawing.Point(170, 19);
            RadioButton3.Name = "RadioButton3";
            RadioButton3.Size = new System.Drawing.Size(49, 17);
            RadioButton3.TabIndex = 2;
            RadioButton3.TabStop = true;
            RadioButton3.Text = "PFQI";
            RadioButton3.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            RadioButton2.AutoSize = true;
            RadioButton2.Location = new System.Drawing.Point(94, 19);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(55, 17);
            RadioButton2.TabIndex = 1;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "PSNR";
            RadioButton2.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            RadioButton1.AutoSize = true;
            RadioButton1.Location = new System.Drawing.Point(24, 19);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(51, 17);
            RadioButton1.TabIndex = 0;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "SSIM";
            RadioButton1.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(657, 470);
            Controls.Add(GroupBox4);
            Controls.Add(Button9);
            Controls.Add(GroupBox3);
            Controls.Add(GroupBox2);
            Controls.Add(Button5);
            Controls.Add(Button4);
            Controls.Add(AxWindowsMediaPlayer1);
            Controls.Add(GroupBox1);
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "PF Comparer 0.2.1 beta";
            GroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)AxWindowsMediaPlayer1).EndInit();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Controls that raise no handled events here are plain auto-properties.
        /// </summary>
        internal virtual GroupBox GroupBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// The setter moves the Click handler from the old button to the new one, so the assignment
        /// in InitializeComponent is what wires Button1_Click. Button2 through Button9 and Timer1
        /// follow the same pattern.
        /// </summary>
        internal virtual Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaching first keeps a replaced button from still firing the handler.
                if (_Button1 != null)
                {
                    _Button1.Click -= Button1_Click;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }
        internal virtual Button Button3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button3 != null)
                {
                    _Button3.Click -= Button3_Click;
                }
                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += Button3_Click;
                }
            }
        }
        internal virtual Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button2 != null)
                {
                    _Button2.Click -= Button2_Click;
                }
                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += Button2_Click;
                }
            }
        }
        /// <summary>
        /// Plays compare.avs to run the comparison, and later shows PF.jpg.
        /// </summary>
        internal virtual AxWMPLib.AxWindowsMediaPlayer AxWindowsMediaPlayer1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Button Button4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button4 != null)
                {
                    _Button4.Click -= Button4_Click;
                }
                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += Button4_Click;
                }
            }
        }
        /// <summary>
        /// OpenFileDialog1 picks the source clip, OpenFileDialog2 the encoded clip, and
        /// SaveFileDialog1 the log path.
        /// </summary>
        internal virtual OpenFileDialog OpenFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual OpenFileDialog OpenFileDialog2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual SaveFileDialog SaveFileDialog1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Button Button5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button5;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button5 != null)
                {
                    _Button5.Click -= Button5_Click;
                }
                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += Button5_Click;
                }
            }
        }
        internal virtual Label Label1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// Shows the prompt text and, after Get_Result, the score taken from the log.
        /// </summary>
        internal virtual Label Label2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual GroupBox GroupBox2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual GroupBox GroupBox3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Button Button6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button6;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button6 != null)
                {
                    _Button6.Click -= Button6_Click;
                }
                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += Button6_Click;
                }
            }
        }
        /// <summary>
        /// TextBox1 and TextBox2 hold the trim start and end frames; they are used only when
        /// CheckBox1 is ticked.
        /// </summary>
        internal virtual TextBox TextBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label5 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Button Button8
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button8;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button8 != null)
                {
                    _Button8.Click -= Button8_Click;
                }
                _Button8 = value;
                if (_Button8 != null)
                {
                    _Button8.Click += Button8_Click;
                }
            }
        }
        internal virtual Button Button7
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button7;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button7 != null)
                {
                    _Button7.Click -= Button7_Click;
                }
                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.Click += Button7_Click;
                }
            }
        }
        /// <summary>
        /// Tick runs Timer1_Tick, which Button4_Click arms after starting playback.
        /// </summary>
        internal virtual Timer Timer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Timer1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= Timer1_Tick;
                }
                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += Timer1_Tick;
                }
            }
        }
        /// <summary>
        /// This button's Click goes to Get_Result, not to a Button9_Click handler.
        /// </summary>
        internal virtual Button Button9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button9;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button9 != null)
                {
                    _Button9.Click -= Get_Result;
                }
                _Button9 = value;
                if (_Button9 != null)
                {
                    _Button9.Click += Get_Result;
                }
            }
        }
        /// <summary>
        /// ComboBox1 names the resize filter, and TextBox3 and TextBox4 give the width and height
        /// it resizes to when CheckBox4 is ticked.
        /// </summary>
        internal virtual ComboBox ComboBox1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual TextBox TextBox4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label6 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// CheckBox3 enables the pass count from ComboBox2; when it is unticked a single pass is
        /// used.
        /// </summary>
        internal virtual CheckBox CheckBox3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual CheckBox CheckBox4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual ComboBox ComboBox2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual Label Label3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual GroupBox GroupBox4 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        /// <summary>
        /// RadioButton1 selects SSIM and RadioButton2 selects PSNR; RadioButton3 is disabled in the
        /// designer and no code selects it.
        /// </summary>
        internal virtual RadioButton RadioButton2 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual RadioButton RadioButton1 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }
        internal virtual RadioButton RadioButton3 { get; [MethodImpl(MethodImplOptions.Synchronized)] set; }

        /// <summary>
        /// Escapes characters that a batch file would otherwise interpret.
        /// </summary>
        private static string BatchEscape(string value)
        {
            // Null comes back unchanged, so callers get null rather than an exception.
            if (value == null)
                return value;
            // Carets are doubled first so the carets added by the later replacements are not
            // doubled again; for example "a&b%" becomes "a^&b%%".
            return value.Replace("^", "^^").Replace("%", "%%").Replace("&", "^&").Replace("|", "^|").Replace("<", "^<").Replace(">", "^>");
        }

        /// <summary>
        /// Handles source file selection button click.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Opens a file dialog for selecting the source video file. Automatically detects
        /// file type (AVI, AVS, D2V, M2V, MPV, MPG, M1V) and prepares appropriate AviSynth
        /// import parameters. For MPEG files other than D2V, writes and runs a batch file
        /// that indexes them into a temporary D2V file.
        /// </para>
        /// </remarks>
        private void Button1_Click(object sender, EventArgs e)
        {
            // The dialog result is not checked; the code goes on with whatever FileName holds
            // afterwards.
            OpenFileDialog1.ShowDialog();
            Button1.Text = OpenFileDialog1.FileName;
            filesource = OpenFileDialog1.FileName;
            // The extension tests are independent ifs and at most one matches. An unlisted
            // extension leaves extsource and sourced2v as an earlier pick set them, or null and 0
            // on the first pick.
            if (OpenFileDialog1.FileName.EndsWith(".avi", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "DirectShowSource";
                sourced2v = 0;
            }

            if (OpenFileDialog1.FileName.EndsWith(".avs", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "AVISource";
                sourced2v = 0;
            }

            // A .d2v file is already an index that MPEG2Source opens directly, so a 1 here skips
            // the batch step.
            if (OpenFileDialog1.FileName.EndsWith(".d2v", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "MPEG2Source";
                sourced2v = 1;
            }

            // Raw MPEG streams also use MPEG2Source but keep sourced2v at 0, which sends them
            // through indexing below.
            if (OpenFileDialog1.FileName.EndsWith(".m2v", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "MPEG2Source";
                sourced2v = 0;
            }

            if (OpenFileDialog1.FileName.EndsWith(".mpv", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "MPEG2Source";
                sourced2v = 0;
            }

            if (OpenFileDialog1.FileName.EndsWith(".mpg", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "MPEG2Source";
                sourced2v = 0;
            }

            if (OpenFileDialog1.FileName.EndsWith(".m1v", StringComparison.OrdinalIgnoreCase))
            {
                extsource = "MPEG2Source";
                sourced2v = 0;
            }

            // The non-short-circuit & evaluates both tests, and the whole condition holds only for
            // .m2v, .mpv, .mpg and .m1v picks.
            if (Operators.CompareString(extsource, "MPEG2Source", false) == 0 & sourced2v == 0)
            {
                // The batch file sits in the application folder and is rewritten on every such
                // pick.
                objDateiMacher = new StreamWriter(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\source_MPEG_to_d2v.bat");
                // For a pick of C:\v\a&b.m2v the line reads the quoted tool path, then
                // -IF=[C:\v\a^&b.m2v], then -OF= pointing at temp_d2v_file_1 in the application
                // folder, then -exit.
                objDateiMacher.WriteLine(@"""" + dgindexpath + @""" -IF=[" + BatchEscape(filesource) + @"] -OF=[" + PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\temp_d2v_file_1] -exit");
                objDateiMacher.Close();
                // The stored path becomes the bare name temp_d2v_file_1.d2v with no folder, and
                // that bare name is what compare.avs later opens.
                filesource = "temp_d2v_file_1.d2v";
                // Passing true for Wait blocks the UI until the batch file exits, so the index has
                // been written before this handler returns.
                Interaction.Shell(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\source_MPEG_to_d2v.bat", AppWinStyle.NormalFocus, true);
            }

            // Only AVISource calls get the extra ", false" argument, and every other source gets
            // nothing after the file name.
            if (Operators.CompareString(extsource, "AVISource", false) == 0)
            {
                audio1 = ", false";
            }
            else
            {
                audio1 = "";
            }
        }

        /// <summary>
        /// Handles encoded file selection button click.
        /// </summary>
        /// <remarks>
        /// Opens a file dialog for selecting the encoded video file to compare against source.
        /// Supports same formats as source: AVI, AVS, D2V, M2V, MPV, MPG, M1V.
        /// </remarks>
        private void Button2_Click(object sender, EventArgs e)
        {
            // Mirrors Button1_Click for the encoded clip and fills extencoded, encodedd2v,
            // fileencoded and audio2 instead.
            OpenFileDialog2.ShowDialog();
            Button2.Text = OpenFileDialog2.FileName;
            fileencoded = OpenFileDialog2.FileName;
            if (OpenFileDialog2.FileName.EndsWith(".avi", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "DirectShowSource";
                encodedd2v = 0;
            }

            if (OpenFileDialog2.FileName.EndsWith(".avs", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "AVISource";
                encodedd2v = 0;
            }

            if (OpenFileDialog2.FileName.EndsWith(".d2v", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "MPEG2Source";
                encodedd2v = 1;
            }

            if (OpenFileDialog2.FileName.EndsWith(".m2v", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "MPEG2Source";
                encodedd2v = 0;
            }

            if (OpenFileDialog2.FileName.EndsWith(".mpv", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "MPEG2Source";
                encodedd2v = 0;
            }

            if (OpenFileDialog2.FileName.EndsWith(".mpg", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "MPEG2Source";
                encodedd2v = 0;
            }

            if (OpenFileDialog2.FileName.EndsWith(".m1v", StringComparison.OrdinalIgnoreCase))
            {
                extencoded = "MPEG2Source";
                encodedd2v = 0;
            }

            if (Operators.CompareString(extencoded, "MPEG2Source", false) == 0 & encodedd2v == 0)
            {
                // A separate batch file and temp_d2v_file_2 keep the encoded index from
                // overwriting the source index built by Button1_Click.
                objDateiMacher = new StreamWriter(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\encoded_MPEG_to_d2v.bat");
                objDateiMacher.WriteLine(@"""" + dgindexpath + @""" -IF=[" + BatchEscape(fileencoded) + @"] -OF=[" + PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\temp_d2v_file_2] -exit");
                objDateiMacher.Close();
                fileencoded = "temp_d2v_file_2.d2v";
                Interaction.Shell(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\encoded_MPEG_to_d2v.bat", AppWinStyle.NormalFocus, true);
            }

            if (Operators.CompareString(extencoded, "AVISource", false) == 0)
            {
                audio2 = ", false";
            }
            else
            {
                audio2 = "";
            }
        }

        /// <summary>
        /// Handles log file save location button click.
        /// </summary>
        /// <remarks>
        /// Opens a file save dialog for selecting where to save the comparison log file.
        /// The log file (.txt) will contain quality metrics from the comparison.
        /// </remarks>
        private void Button3_Click(object sender, EventArgs e)
        {
            // The chosen path is stored only in the button's caption; Button4_Click reads it back
            // from there.
            SaveFileDialog1.ShowDialog();
            Button3.Text = SaveFileDialog1.FileName;
        }

        /// <summary>
        /// Starts the video quality comparison process.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Creates and executes an AviSynth script that:
        /// </para>
        /// <list type="number">
        /// <item><description>Loads source and encoded video files</description></item>
        /// <item><description>Applies optional trim, passes, and resize settings</description></item>
        /// <item><description>Loads the decoder plugin, and the SSIM plugin when SSIM is selected</description></item>
        /// <item><description>Runs comparison and saves output to log file</description></item>
        /// </list>
        /// <para>
        /// The generated .avs file is played in Windows Media Player. Results appear
        /// after pressing "Get Result" button.
        /// </para>
        /// </remarks>
        private void Button4_Click(object sender, EventArgs e)
        {
            // Only a caption ending in .txt, in any letter case, counts as a log path. The initial
            // caption "Save Log-File" fails this test, so the default log in the application
            // folder is used.
            if (Button3.Text.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
                filesave = Button3.Text;
            else
                filesave = PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\PFcompare_logfile.txt";

            // Drops the four characters of ".txt": for "C:\out\log.txt" the length is 14,
            // textlength is 10, and filesavecsv becomes "C:\out\log".
            textlength = Strings.Len(filesave) - 4;
            filesavecsv = Strings.Left(filesave, textlength);
            // Conversions.ToInteger throws on non-numeric text, which aborts Compare before any
            // script is written. With trimming off, trim(0,0) is written, and in AviSynth that
            // keeps the whole clip.
            if (CheckBox1.Checked)
                tra = Conversions.ToInteger(TextBox1.Text);
            else
                tra = 0;
            if (CheckBox1.Checked)
                trb = Conversions.ToInteger(TextBox2.Text);
            else
                trb = 0;
            // The combo box text can be edited, so any integer typed there is used; loop(1) plays
            // the trimmed clip once.
            if (CheckBox3.Checked)
                realpasses = Conversions.ToInteger(ComboBox2.Text);
            else
                realpasses = 1;
            // Both sizes are parsed even when resizing is off, so non-numeric text here also stops
            // Compare.
            resolutiona = Conversions.ToInteger(TextBox3.Text);
            resolutionb = Conversions.ToInteger(TextBox4.Text);
            realfilter = ComboBox1.Text;
            // With the defaults the suffix is ".BicubicResize(720,576)", chained after loop();
            // with resizing off a single space ends the line instead.
            if (CheckBox4.Checked)
                realresize = "." + realfilter + "(" + Conversions.ToString(resolutiona) + "," + Conversions.ToString(resolutionb) + ")";
            else
                realresize = " ";

            // The SSIM branch loads SSIM.dll by bare name before the decoder plugin and converts
            // both clips to YV12.
            if (RadioButton1.Checked)
            {
                objDateiMacher = new StreamWriter(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\compare.avs");
                objDateiMacher.WriteLine(@"LoadPlugIn(""SSIM.dll"")");
                objDateiMacher.WriteLine(@"LoadPlugin(""" + dgdecodepath + @""")");
                objDateiMacher.WriteLine();
                // With tra 0, trb 100, two passes and resizing on, a raw MPEG source gives: source
                // =
                // MPEG2Source("temp_d2v_file_1.d2v").ConvertToYV12().trim(0,100).loop(2).BicubicResize(720,576).
                objDateiMacher.WriteLine(@"source = " + extsource + @"(""" + filesource + @"""" + audio1 + @").ConvertToYV12().trim("
                     + Conversions.ToString(tra) + @"," + Conversions.ToString(trb) + ").loop(" + Conversions.ToString(realpasses) + ")" + realresize);
                objDateiMacher.WriteLine(@"encoded = " + extencoded + @"(""" + fileencoded + @"""" + audio2 + @").ConvertToYV12().trim(" + Conversions.ToString(tra)
                    + @"," + Conversions.ToString(trb) + ").loop(" + Conversions.ToString(realpasses) + ")" + realresize);
                // SSIM takes the source clip first, then writes the per-frame CSV beside the log
                // and the summary to the log path.
                objDateiMacher.WriteLine(@"SSIM(source,encoded,""" + filesavecsv + @".csv"",""" + filesave + @""",lumimask=false)");
                objDateiMacher.Close();
            }
            else
            {
                // The PSNR branch skips the SSIM plugin and converts to YUY2 instead of YV12.
                objDateiMacher = new StreamWriter(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\compare.avs");
                objDateiMacher.WriteLine(@"LoadPlugin(""" + dgdecodepath + @""")");
                objDateiMacher.WriteLine();
                objDateiMacher.WriteLine(@"source = " + extsource + @"(""" + filesource + @"""" + audio1 + @").ConvertToYUY2().trim(" + Conversions.ToString(tra) + @","
                    + Conversions.ToString(trb) + ").loop(" + Conversions.ToString(realpasses) + ")" + realresize);
                objDateiMacher.WriteLine(@"encoded = " + extencoded + @"(""" + fileencoded + @"""" + audio2 + @").ConvertToYUY2().trim(" + Conversions.ToString(tra)
                    + @"," + Conversions.ToString(trb) + ").loop(" + Conversions.ToString(realpasses) + ")" + realresize);
                // compare gets the encoded clip first, an empty third argument, and the log path.
                objDateiMacher.WriteLine(@"compare(encoded,source,"""",""" + filesave + @""")");
                objDateiMacher.Close();
            }
            // Playing the script is what runs the comparison, because the metric filter writes its
            // log as frames are served.
            AxWindowsMediaPlayer1.URL = PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\compare.avs";
            AxWindowsMediaPlayer1.Ctlcontrols.play();
            Label2.Text = @"Press ""Get Result"" ...";
            // Timer1 has a 1000 ms interval, so play is called once more about a second after this
            // point.
            Timer1.Enabled = true;
            Timer1.Start();
        }

        /// <summary>
        /// Handles form load event to restore saved settings.
        /// </summary>
        /// <remarks>
        /// Reads settings from compare.txt file including:
        /// tool paths, trim settings, resize options, pass count, and quality measure selection.
        /// </remarks>
        private void Form1_Load(object sender, EventArgs e)
        {
            // compare.txt must exist in the application folder or the form fails to load. Lines
            // are read in this order: decoder path, index tool path, trim flag, trim start, trim
            // end, pass text, pass flag, resize flag, filter name, width, height, quality. Note
            // that the pass text comes before its flag, while the resize flag comes before its
            // filter name.
            objDateiLeser = new StreamReader(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\compare.txt");
            dgdecodepath = objDateiLeser.ReadLine();
            dgindexpath = objDateiLeser.ReadLine();
            // ReadLine returns null past the end of the file and ToInteger turns that into 0, so a
            // short file gives zeros; non-numeric text throws.
            trim = Conversions.ToInteger(objDateiLeser.ReadLine());
            trima = Conversions.ToInteger(objDateiLeser.ReadLine());
            trimb = Conversions.ToInteger(objDateiLeser.ReadLine());
            passes = objDateiLeser.ReadLine();
            passes_checked = Conversions.ToInteger(objDateiLeser.ReadLine());
            resizef_checked = Conversions.ToInteger(objDateiLeser.ReadLine());
            resizef = objDateiLeser.ReadLine();
            resolutiona = Conversions.ToInteger(objDateiLeser.ReadLine());
            resolutionb = Conversions.ToInteger(objDateiLeser.ReadLine());
            quali = Conversions.ToInteger(objDateiLeser.ReadLine());
            objDateiLeser.Close();
            // Any quality value other than 1 selects PSNR.
            if (quali == 1)
                RadioButton1.Checked = true;
            else
                RadioButton2.Checked = true;
            if (trim == 1)
                CheckBox1.Checked = true;
            else
                CheckBox1.Checked = false;
            if (passes_checked == 1)
                CheckBox3.Checked = true;
            else
                CheckBox3.Checked = false;
            if (resizef_checked == 1)
                CheckBox4.Checked = true;
            else
                CheckBox4.Checked = false;
            TextBox1.Text = Conversions.ToString(trima);
            TextBox2.Text = Conversions.ToString(trimb);
            TextBox3.Text = Conversions.ToString(resolutiona);
            TextBox4.Text = Conversions.ToString(resolutionb);
            // These are set to the same item text that Button7_Click saved from SelectedItem.
            ComboBox2.SelectedItem = passes;
            ComboBox1.SelectedItem = resizef;
        }

        /// <summary>
        /// Handles exit button click.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            // The player is closed before EndApp terminates the whole process.
            AxWindowsMediaPlayer1.close();
            ProjectData.EndApp();
        }

        /// <summary>
        /// Opens the Settings window for configuring tool paths.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            // Show is modeless, so Form1 stays usable while the settings window is open.
            PF_Comparer.My.MyProject.Forms.Form2.Show();
        }

        /// <summary>
        /// Saves current settings to compare.txt file.
        /// </summary>
        /// <remarks>
        /// Persists trim settings, resize options, pass count, quality measure,
        /// and resolution values for future use.
        /// </remarks>
        private void Button7_Click(object sender, EventArgs e)
        {
            // Flags are stored as 1 or 0 to match what Form1_Load compares against.
            if (CheckBox1.Checked)
                trim = 1;
            else
                trim = 0;
            if (CheckBox3.Checked)
                passes_checked = 1;
            else
                passes_checked = 0;
            if (CheckBox4.Checked)
                resizef_checked = 1;
            else
                resizef_checked = 0;
            if (RadioButton1.Checked)
                quali = 1;
            else
                quali = 2;
            // These parses run before the file is opened, so bad text throws while the old
            // compare.txt is still intact.
            trima = Conversions.ToInteger(TextBox1.Text);
            trimb = Conversions.ToInteger(TextBox2.Text);
            passes = Conversions.ToString(ComboBox2.SelectedItem);
            resizef = Conversions.ToString(ComboBox1.SelectedItem);
            resolutiona = Conversions.ToInteger(TextBox3.Text);
            resolutionb = Conversions.ToInteger(TextBox4.Text);
            // Rewrites the whole file; the write order below must match the read order in
            // Form1_Load line for line.
            objDateiMacher = new StreamWriter(PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\compare.txt");
            objDateiMacher.WriteLine(dgdecodepath);
            objDateiMacher.WriteLine(dgindexpath);
            objDateiMacher.WriteLine(trim);
            objDateiMacher.WriteLine(trima);
            objDateiMacher.WriteLine(trimb);
            objDateiMacher.WriteLine(passes);
            objDateiMacher.WriteLine(passes_checked);
            objDateiMacher.WriteLine(resizef_checked);
            objDateiMacher.WriteLine(resizef);
            objDateiMacher.WriteLine(resolutiona);
            objDateiMacher.WriteLine(resolutionb);
            objDateiMacher.WriteLine(quali);
            objDateiMacher.Close();
        }

        /// <summary>
        /// Resets all settings to default values.
        /// </summary>
        private void Button8_Click(object sender, EventArgs e)
        {
            // Restores the designer's starting values on the controls only. compare.txt, the radio
            // buttons and the fields keep their values until Save is pressed.
            CheckBox1.Checked = false;
            CheckBox3.Checked = false;
            CheckBox4.Checked = false;
            TextBox1.Text = "0";
            TextBox2.Text = "100";
            ComboBox2.SelectedItem = "1";
            ComboBox1.SelectedItem = "BicubicResize";
            TextBox3.Text = "720";
            TextBox4.Text = "576";
        }

        /// <summary>
        /// Handles the timer tick - starts video playback.
        /// </summary>
        /// <remarks>
        /// Called after the AviSynth script is loaded into the player.
        /// Starts playback and stops the timer.
        /// </remarks>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Plays the loaded script again about a second after Compare started it; Stop makes
            // the timer fire only once per Compare click.
            AxWindowsMediaPlayer1.Ctlcontrols.play();
            Timer1.Stop();
        }

        /// <summary>
        /// Displays quality comparison results after comparison completes.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Reads the result from the output log file and displays:
        /// - SSIM: the end of the second line of the log
        /// - PSNR: the end of the first line containing "Overall"
        /// </para>
        /// <para>
        /// Also loads the image PF.jpg from the application folder into the player.
        /// </para>
        /// </remarks>
        private void Get_Result(object sender, EventArgs e)
        {
            // Switches the player from the script to the image before reading any log.
            AxWindowsMediaPlayer1.URL = PF_Comparer.My.MyProject.Application.Info.DirectoryPath + @"\PF.jpg";
            AxWindowsMediaPlayer1.Ctlcontrols.play();
            // If no log exists yet, the label keeps its prompt.
            if (!File.Exists(filesave))
                return;
            // The branch follows the current radio selection, not the one in force when Compare
            // wrote the script.
            if (RadioButton1.Checked)
            {
                objDateiLeser = new StreamReader(filesave);
                // The first line is discarded and the score is taken from the second line.
                _ = objDateiLeser.ReadLine();
                result = objDateiLeser.ReadLine();
                objDateiLeser.Close();
                // Takes the trailing six characters; a shorter line is shown whole, and a missing
                // line shows as empty.
                Label2.Text = Strings.Right(result, 6);
            }
            else
            {
                objDateiLeser = new StreamReader(filesave);
                // Reads lines until one contains "Overall" or the file ends; at the end psnr is
                // null, and the label then shows empty.
                psnrsearch = "no";
                while (Operators.CompareString(psnrsearch, "no", false) == 0)
                {
                    psnr = objDateiLeser.ReadLine();
                    if (psnr == null || psnr.Contains("Overall"))
                        psnrsearch = "Yes";
                }

                objDateiLeser.Close();
                // Shows the trailing eight characters of the matching line.
                Label2.Text = Strings.Right(psnr, 8);
            }
        }
    }
}
