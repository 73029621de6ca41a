/*
 * Lets the user pick two file paths through file dialogs and stores each choice both in a text box
 * and in MyProject.Forms.Form1's dgindexpath or dgdecodepath field. On load, the text boxes are
 * refilled from those fields, so they show the current paths each time the form appears.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using PF_Comparer.My;
using Microsoft.VisualBasic;
using System.Diagnostics.CodeAnalysis;
namespace PF_Comparer
{
	public partial class Form2 : Form
	{
		[System.Diagnostics.DebuggerNonUserCode()]
		public Form2()
		{
			Load += Form2_Load;
			InitializeComponent();
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			// Hiding rather than closing keeps this instance and its controls for the next time it
			// is shown.
			this.Hide();
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			// Cancelling the dialog leaves both the text box and Form1's stored path unchanged.
			if (OpenFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			TextBox1.Text = OpenFileDialog1.FileName;
			MyProject.Forms.Form1.dgindexpath = OpenFileDialog1.FileName;
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			if (OpenFileDialog2.ShowDialog() != DialogResult.OK)
				return;
			TextBox2.Text = OpenFileDialog2.FileName;
			MyProject.Forms.Form1.dgdecodepath = OpenFileDialog2.FileName;
		}

		private void Form2_Load(object sender, EventArgs e)
		{
			TextBox1.Text = MyProject.Forms.Form1.dgindexpath;
			TextBox2.Text = MyProject.Forms.Form1.dgdecodepath;
		}
	}
}
