/*
 * Drives the PF_Comparer main window and its path window through xUnit tests by clicking their
 * buttons and reading back the files they write in the program directory. Each test writes
 * compare.txt there and then recreates the default Form1 instance so that it loads those settings.
 * File dialogs are answered by a timer that clicks an accept button while the modal dialog runs.
 * Compare results are read from compare.avs in the same shared directory, so each test rewrites
 * compare.txt first rather than relying on what an earlier test left. Each test also gets its own
 * temporary folder, which Dispose deletes together with the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PF_Comparer.My;
using Xunit;

namespace PF_Comparer.Tests
{
	// The forms' default instances belong to the thread that made them: all form tests stay in this one class.
	public class FormTests : IDisposable
	{
		/// <summary>
		/// The directory where the form reads compare.txt and writes compare.avs, the index batch
		/// files and the default logs.
		/// </summary>
		static readonly string Dir = MyProject.Application.Info.DirectoryPath;
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets a fresh folder; the "N"
		/// format gives 32 hex digits without hyphens.
		/// </summary>
		readonly string work = Path.Combine(Path.GetTempPath(), "pfc-" + Guid.NewGuid().ToString("N"));

		public FormTests()
		{
			Directory.CreateDirectory(work);
		}

		public void Dispose()
		{
			// Disposing the default instance makes the next access build a new window, so no test
			// sees another test's control state.
			MyProject.Forms.Form1.Dispose();
			// The recursive delete also removes the files that NewFile made.
			Directory.Delete(work, true);
		}

		/// <summary>
		/// The StartOpens test shows the mapping: entries 0 and 1 are the decode and index paths,
		/// and 3, 4, 5, 8, 9 and 10 fill TextBox1, TextBox2, ComboBox2, ComboBox1, TextBox3 and
		/// TextBox4.
		/// </summary>
		static readonly string[] Defaults = { @"C:\dg\DGDecode.dll", @"C:\dg\DGIndex.exe", "0", "0", "100", "1", "0", "0", "BicubicResize", "720", "576", "1" };
		static readonly string[] Changed = { @"C:\dg\DGDecode.dll", @"C:\dg\DGIndex.exe", "1", "10", "200", "3", "1", "1", "LanczosResize", "640", "480", "2" };

		// Writes compare.txt and opens a new main window with it, as a start of the program does.
		static Form1 Start(string[] settings)
		{
			File.WriteAllLines(Path.Combine(Dir, "compare.txt"), settings);
			return Reopen();
		}

		static Form1 Reopen()
		{
			// Reading the default property after Dispose constructs a new Form1, which loads
			// compare.txt; Show makes it live so clicks and dialogs behave as in use.
			MyProject.Forms.Form1.Dispose();
			Form1 form = MyProject.Forms.Form1;
			form.Show();
			return form;
		}

		string NewFile(string name)
		{
			string path = Path.Combine(work, name);
			// The file is created empty so that the dialog and the form see an existing file at
			// that path.
			File.WriteAllText(path, "");
			return path;
		}

		// Presses the accept button ("Open" or "Save") of the file dialog that the click shows, with the given file chosen.
		static void Choose(FileDialog dialog, string path, Button button)
		{
			// FileName is preset so that pressing accept returns exactly this path.
			dialog.FileName = path;
			// This is a WinForms timer, so it ticks on the UI thread inside the modal dialog's
			// message loop, every 100 ms.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					foreach (Form open in Application.OpenForms)
						if (open.AcceptButton != null && open.Visible)
						{
							// The timer is stopped before clicking so that a later tick can't
							// press a second time.
							timer.Stop();
							open.AcceptButton.PerformClick();
							return;
						}
				};
				timer.Start();
				// PerformClick blocks until the dialog closes; only then does the using block
				// dispose the timer.
				button.PerformClick();
			}
		}

		static void ChooseFiles(Form1 form, string source, string encoded, string log)
		{
			// The source, encoded and log dialogs are opened in that order, each through its own
			// button.
			Choose(form.OpenFileDialog1, source, form.Button1);
			Choose(form.OpenFileDialog2, encoded, form.Button2);
			Choose(form.SaveFileDialog1, log, form.Button3);
		}

		static string[] Compare(Form1 form)
		{
			form.Button4.PerformClick();
			// The script lines are indexed by the tests: in the SSIM script, 3 is the source line,
			// 4 the encoded line and 5 the SSIM call.
			return File.ReadAllLines(Path.Combine(Dir, "compare.avs"));
		}

		[Fact]
		public void StartOpensForm1WithTheSavedSettings()
		{
			// compare.txt is written directly rather than through Start, because Application.Run
			// must create the window itself.
			File.WriteAllLines(Path.Combine(Dir, "compare.txt"), Changed);
			Form main = null;
			Form1 form = null;
			string[] shown = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					// OpenForms[0] is the window that Run showed, and it is later checked to be
					// the default instance.
					main = Application.OpenForms[0];
					form = MyProject.Forms.Form1;
					shown = new[] { form.dgdecodepath, form.dgindexpath, form.TextBox1.Text, form.TextBox2.Text, form.ComboBox2.Text,
						form.ComboBox1.Text, form.TextBox3.Text, form.TextBox4.Text, (form.CheckBox1.Checked && form.CheckBox3.Checked
						&& form.CheckBox4.Checked && form.RadioButton2.Checked).ToString() };
					// Closing the main window ends Run, so the test can continue.
					main.Close();
				};
				timer.Start();
				// Run blocks until the main window closes.
				MyProject.Application.Run(new string[0]);
			}
			Assert.Same(form, main);
			Assert.Equal(new[] { @"C:\dg\DGDecode.dll", @"C:\dg\DGIndex.exe", "10", "200", "3", "LanczosResize", "640", "480", "True" }, shown);
		}

		// Open Source-File and Open Encoded-File: an MPEG file is indexed by DGIndex into the temporary .d2v that Compare imports.
		// Windows runs the index batch through its command processor; Mono's Shell can't start it and reports File not found.
		[Theory]
		[InlineData("source.m2v", "source_MPEG_to_d2v.bat", "temp_d2v_file_1", @"source = MPEG2Source(""temp_d2v_file_1.d2v"").")]
		[InlineData("encoded.mpg", "encoded_MPEG_to_d2v.bat", "temp_d2v_file_2", @"encoded = MPEG2Source(""temp_d2v_file_2.d2v"").")]
		[InlineData("encoded.M1V", "encoded_MPEG_to_d2v.bat", "temp_d2v_file_2", @"encoded = MPEG2Source(""temp_d2v_file_2.d2v"").")]
		public void OpenMpegIndexesItIntoATemporaryD2v(string name, string batch, string d2v, string import)
		{
			Form1 form = Start(Defaults);
			// The path contains a space, so the batch line must quote it.
			form.dgindexpath = @"C:\Program Files\DGIndex.exe";
			bool source = name.StartsWith("source");
			Button button = source ? form.Button1 : form.Button2;
			string file = NewFile(name);
			// Record.Exception captures the failure, so the button text and the batch file written
			// before it can still be checked.
			Assert.IsType<FileNotFoundException>(Record.Exception(() => Choose(source ? form.OpenFileDialog1 : form.OpenFileDialog2, file, button)));
			Assert.Equal(file, button.Text);
			// For example, for work\source.m2v the batch holds the quoted DGIndex path,
			// -IF=[work\source.m2v], -OF=[Dir\temp_d2v_file_1] and -exit.
			Assert.Equal(new[] { @"""C:\Program Files\DGIndex.exe"" -IF=[" + file + "] -OF=[" + Dir + @"\" + d2v + "] -exit" },
				File.ReadAllLines(Path.Combine(Dir, batch)));
			Assert.StartsWith(import, Compare(form)[source ? 3 : 4]);
		}

		[Fact]
		public void SaveLogFileNamesTheLogThatCompareWrites()
		{
			Form1 form = Start(Defaults);
			// With no log chosen, both logs sit in the program directory.
			Assert.Equal(@"SSIM(source,encoded,""" + Dir + @"\PFcompare_logfile.csv"",""" + Dir + @"\PFcompare_logfile.txt"",lumimask=false)", Compare(form)[5]);
			string log = Path.Combine(work, "run.txt");
			Choose(form.SaveFileDialog1, log, form.Button3);
			Assert.Equal(log, form.Button3.Text);
			// The CSV name is the chosen log with its extension swapped: run.txt gives run.csv in
			// the same folder.
			Assert.Equal(@"SSIM(source,encoded,""" + Path.Combine(work, "run.csv") + @""",""" + log + @""",lumimask=false)", Compare(form)[5]);
			// An uppercase extension is replaced as well, while the stem keeps its case: RUN.TXT
			// gives RUN.csv.
			log = Path.Combine(work, "RUN.TXT");
			Choose(form.SaveFileDialog1, log, form.Button3);
			Assert.Equal(@"SSIM(source,encoded,""" + Path.Combine(work, "RUN.csv") + @""",""" + log + @""",lumimask=false)", Compare(form)[5]);
		}

		[Fact]
		public void CompareWritesTheSsimScriptWithTheSettingsAndStartsThePlayer()
		{
			Form1 form = Start(Defaults);
			string source = NewFile("source.avi"), encoded = NewFile("encoded.avs"), log = Path.Combine(work, "log.txt");
			ChooseFiles(form, source, encoded, log);
			// Ticking these three boxes carries the trim, loop and resize values into the script.
			form.CheckBox1.Checked = form.CheckBox3.Checked = form.CheckBox4.Checked = true;
			form.TextBox1.Text = "10";
			form.TextBox2.Text = "200";
			form.ComboBox2.Text = "2";
			form.ComboBox1.Text = "LanczosResize";
			form.TextBox3.Text = "640";
			form.TextBox4.Text = "480";
			Assert.Equal(new[] {
				@"LoadPlugIn(""SSIM.dll"")",
				@"LoadPlugin(""C:\dg\DGDecode.dll"")",
				"",
				@"source = DirectShowSource(""" + source + @""").ConvertToYV12().trim(10,200).loop(2).LanczosResize(640,480)",
				@"encoded = AVISource(""" + encoded + @""", false).ConvertToYV12().trim(10,200).loop(2).LanczosResize(640,480)",
				@"SSIM(source,encoded,""" + Path.Combine(work, "log.csv") + @""",""" + log + @""",lumimask=false)" }, Compare(form));
			// After Compare, the player points at the script, the label prompts for a result and
			// Timer1 is running.
			Assert.Equal(Dir + @"\compare.avs", form.AxWindowsMediaPlayer1.URL);
			Assert.Equal(@"Press ""Get Result"" ...", form.Label2.Text);
			Assert.True(form.Timer1.Enabled);
		}

		[Fact]
		public void CompareWritesThePsnrScriptWithoutTheUntickedSettings()
		{
			Form1 form = Start(Defaults);
			string source = NewFile("source.d2v"), encoded = NewFile("encoded.avi"), log = Path.Combine(work, "log.txt");
			ChooseFiles(form, source, encoded, log);
			// RadioButton2 switches the script to YUY2 and compare(); with the boxes unticked, the
			// defaults trim(0,0).loop(1) still appear, with a trailing space and no resize.
			form.RadioButton2.Checked = true;
			Assert.Equal(new[] {
				@"LoadPlugin(""C:\dg\DGDecode.dll"")",
				"",
				@"source = MPEG2Source(""" + source + @""").ConvertToYUY2().trim(0,0).loop(1) ",
				@"encoded = DirectShowSource(""" + encoded + @""").ConvertToYUY2().trim(0,0).loop(1) ",
				@"compare(encoded,source,"""",""" + log + @""")" }, Compare(form));
		}

		[Fact]
		public void GetResultShowsTheSsimScoreFromTheLog()
		{
			Form1 form = Start(Defaults);
			// Before any Compare, Get Result only asks for one.
			form.Button9.PerformClick();
			Assert.Equal("... press compare ...", form.Label2.Text);
			Compare(form);
			// The score follows "Average SSIM: " on the second line: 0.9731.
			File.WriteAllLines(Path.Combine(Dir, "PFcompare_logfile.txt"), new[] { "SSIM per frame", "Average SSIM: 0.9731", "0: 0.9699" });
			form.Button9.PerformClick();
			Assert.Equal("0.9731", form.Label2.Text);
			// After showing the score, the player switches to PF.jpg.
			Assert.Equal(Dir + @"\PF.jpg", form.AxWindowsMediaPlayer1.URL);
		}

		[Fact]
		public void GetResultShowsThePsnrScoreFromTheOverallLineOrNothing()
		{
			Form1 form = Start(Defaults);
			string log = Path.Combine(work, "psnr.txt");
			Choose(form.SaveFileDialog1, log, form.Button3);
			form.RadioButton2.Checked = true;
			Compare(form);
			form.Button9.PerformClick();
			// When the log doesn't exist yet, the label keeps its prompt.
			Assert.Equal(@"Press ""Get Result"" ...", form.Label2.Text);
			File.WriteAllLines(log, new[] { "Frame  PSNR", "0  40.1020", "           Overall PSNR:    41.2031", "Overall: end" });
			form.Button9.PerformClick();
			// The Overall PSNR line yields " 41.2031" with one leading space; the later "Overall:
			// end" line doesn't replace it.
			Assert.Equal(" 41.2031", form.Label2.Text);
			File.WriteAllLines(log, new[] { "Frame  PSNR", "0  40.1020" });
			form.Button9.PerformClick();
			// A log without an overall line empties the label.
			Assert.Equal("", form.Label2.Text);
		}

		[Fact]
		public void SaveKeepsTheSettingsForTheNextStart()
		{
			Form1 form = Start(Defaults);
			form.dgindexpath = @"D:\DGIndex.exe";
			form.CheckBox3.Checked = form.CheckBox4.Checked = true;
			form.ComboBox2.SelectedItem = "3";
			form.ComboBox1.SelectedItem = "BilinearResize";
			form.TextBox3.Text = "1280";
			form.TextBox4.Text = "720";
			form.RadioButton2.Checked = true;
			// Button7 saves the settings, and Reopen then loads them as the next start would.
			form.Button7.PerformClick();
			form = Reopen();
			Assert.Equal(new[] { @"C:\dg\DGDecode.dll", @"D:\DGIndex.exe", "3", "BilinearResize", "1280", "720" },
				new[] { form.dgdecodepath, form.dgindexpath, form.ComboBox2.Text, form.ComboBox1.Text, form.TextBox3.Text, form.TextBox4.Text });
			// CheckBox1 was never ticked, so it must stay unticked after the reload.
			Assert.True(form.CheckBox3.Checked && form.CheckBox4.Checked && form.RadioButton2.Checked && !form.CheckBox1.Checked);
		}

		[Fact]
		public void ResetPutsTheDesignersValuesBack()
		{
			Form1 form = Start(Changed);
			// Button8 restores the designer values, which here equal the entries in Defaults.
			form.Button8.PerformClick();
			Assert.False(form.CheckBox1.Checked || form.CheckBox3.Checked || form.CheckBox4.Checked);
			Assert.Equal(new[] { "0", "100", "1", "BicubicResize", "720", "576" },
				new[] { form.TextBox1.Text, form.TextBox2.Text, form.ComboBox2.Text, form.ComboBox1.Text, form.TextBox3.Text, form.TextBox4.Text });
		}

		[Fact]
		public void SetPathHandsTheChosenToolsToTheMainWindow()
		{
			Form1 form = Start(Defaults);
			form.Button6.PerformClick();
			Form2 paths = MyProject.Forms.Form2;
			Assert.True(paths.Visible);
			// Form2 shows the index path first and the decode path second, the reverse of
			// compare.txt.
			Assert.Equal(new[] { @"C:\dg\DGIndex.exe", @"C:\dg\DGDecode.dll" }, new[] { paths.TextBox1.Text, paths.TextBox2.Text });
			string index = NewFile("DGIndex.exe"), decode = NewFile("DGDecode.dll");
			Choose(paths.OpenFileDialog1, index, paths.Button1);
			Choose(paths.OpenFileDialog2, decode, paths.Button2);
			// The chosen files reach Form1's fields directly, without any further button.
			Assert.Equal(new[] { index, decode }, new[] { form.dgindexpath, form.dgdecodepath });
			// Button3 hides Form2 instead of closing it, so the default instance stays the same
			// object.
			paths.Button3.PerformClick();
			Assert.False(paths.Visible);
			Assert.Same(paths, MyProject.Forms.Form2);
			// Form2 is disposed here because Dispose only disposes Form1.
			paths.Dispose();
		}
	}
}
