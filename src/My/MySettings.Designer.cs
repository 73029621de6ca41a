namespace PF_Comparer.My {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase {
		
		private static bool addedHandler;
		
		private static MySettings defaultInstance = ((MySettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings())));
		
		private static object addedHandlerLockObject = new object();
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public MySettings() {
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		private static void AutoSaveSettings(global::System.Object sender, global::System.EventArgs e) {
			if (global::PF_Comparer.My.MyProject.Application.SaveMySettingsOnExit) {
				global::PF_Comparer.My.MySettings.Default.Save();
			}
		}
		
		public static MySettings Default {
			get {
				if ((addedHandler == false)) {
					object obj = addedHandlerLockObject;
					Microsoft.VisualBasic.CompilerServices.ObjectFlowControl.CheckForSyncLockOnValueType(obj);
					global::System.Threading.Monitor.Enter(obj);
					try {
						if ((addedHandler == false)) {
							global::PF_Comparer.My.MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(MySettings.AutoSaveSettings);
							addedHandler = true;
						}
					}
					finally {
						global::System.Threading.Monitor.Exit(obj);
					}
				}
				return defaultInstance;
			}
		}
	}
}
