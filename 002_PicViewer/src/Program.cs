using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PicViewer
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			//Create a named mutex system wide.
			ClassMutex objMutex = CreateMutex();
			//The mutex object is returned if created.
			if (objMutex != null)
			{
				//Start app normally.
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new FrmPicViewer(objMutex));
			}
		}

		private static ClassMutex CreateMutex()
		{
			ClassOptions objOptions = new ClassOptions();
			ClassMutex objMutex = new ClassMutex(true, objOptions.m_sCharsetInternal);
			List<string> slArguments = new List<string>();
			//Set the needed folders first.
			objOptions.InitHomeFolders(false);
			//Set the ini file name that needs to be loaded.
			objOptions.m_sIniFile = objOptions.m_sAppDir + ClassOptions.PICVIEW_FILE;
			//Load the ini file.
			objOptions.LoadIniFile(objOptions.m_sIniFile);
			//Only the main window can create the mutex the others can't!
			if (!objOptions.m_bOneInstance)
			{
				//Disable mutex so we get no problems with a mutex that already exists!
				objMutex.EnableMutex(false);
				return objMutex;
			}
			//Create a named mutex system wide.
			if (objMutex.CreateMutex(Application.ExecutablePath, objOptions.m_sAppDir)) return objMutex;
			//When the window is opened or shown the window needs to focus!
			objMutex.SetWindowMustBeShown(true, false);
			//Our own instance is the only instance so remaining filenames must
			//always be send to the window that already exist!
			for (int i = 1; i < objOptions.m_saArgs.Length; i++)
			{
				slArguments.Add(objOptions.m_saArgs[i]);
			}
			objMutex.SetFilesToLoad(slArguments, true);
			if (!objMutex.WaitForResponse())
			{
				//The response failed so first release the mutex!
				objMutex.FreeMutex();
				//Now create a mutex in named mutexes or standard mutexes are possible!
				objMutex.CreateMutex(Application.ExecutablePath, objOptions.m_sAppDir);
				return objMutex;
			}
			return null;
		}
	}
}
