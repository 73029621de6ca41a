using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace PF_Comparer.My
{
	// The application object of Visual Basic's My namespace: it starts the program and opens Form1 as the main window.
	internal class MyApplication : WindowsFormsApplicationBase
	{
		[STAThread]
		internal static void Main(string[] Args)
		{
			MyProject.Application.Run(Args);
		}

		protected override void OnCreateMainForm()
		{
			this.MainForm = MyProject.Forms.Form1;
		}
	}

	// My.Application and My.Forms: the application and the default instances of the forms.
	internal static class MyProject
	{
		private static MyApplication m_Application;
		private static MyForms m_Forms;

		internal static MyApplication Application {
			get {
				if (m_Application == null)
					m_Application = new MyApplication();
				return m_Application;
			}
		}

		internal static MyForms Forms {
			get {
				if (m_Forms == null)
					m_Forms = new MyForms();
				return m_Forms;
			}
		}

		internal sealed class MyForms
		{
			private Form1 m_Form1;
			private Form2 m_Form2;

			public Form1 Form1 {
				get { return Create__Instance__(ref m_Form1); }
			}

			public Form2 Form2 {
				get { return Create__Instance__(ref m_Form2); }
			}

			private static T Create__Instance__<T>(ref T Instance) where T : Form, new()
			{
				if (Instance == null || Instance.IsDisposed)
					Instance = new T();
				return Instance;
			}
		}
	}
}
