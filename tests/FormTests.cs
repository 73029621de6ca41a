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
		static readonly string Dir = MyProject.Application.Info.DirectoryPath;
		readonly string work = Path.Combine(Path.GetTempPath(), "pfc-" + Guid.NewGuid().ToString("N"));

		public FormTests()
		{
			Directory.CreateDirectory(work);
		}

		public void Dispose()
		{
			MyProject.Forms.Form1.Dispose();
			Directory.Delete(work, true);
		}

		[Fact]
		public void StartOpensForm1WithTheSavedSettings()
		{
			File.WriteAllLines(Path.Combine(Dir, "compare.txt"), new[] { @"C:\dg\DGDecode.dll", @"C:\dg\DGIndex.exe",
				"1", "10", "200", "3", "1", "1", "LanczosResize", "640", "480", "2" });
			Form main = null;
			Form1 form = null;
			string[] shown = null;
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) =>
				{
					timer.Stop();
					main = Application.OpenForms[0];
					form = MyProject.Forms.Form1;
					shown = new[] { form.dgdecodepath, form.dgindexpath, form.TextBox1.Text, form.TextBox2.Text, form.ComboBox2.Text,
						form.ComboBox1.Text, form.TextBox3.Text, form.TextBox4.Text, (form.CheckBox1.Checked && form.CheckBox3.Checked
						&& form.CheckBox4.Checked && form.RadioButton2.Checked).ToString() };
					main.Close();
				};
				timer.Start();
				MyProject.Application.Run(new string[0]);
			}
			Assert.Same(form, main);
			Assert.Equal(new[] { @"C:\dg\DGDecode.dll", @"C:\dg\DGIndex.exe", "10", "200", "3", "LanczosResize", "640", "480", "True" }, shown);
		}
	}
}
