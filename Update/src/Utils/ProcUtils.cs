/*
 * Lists processes and brings a named program's main window to the front, starting the program when
 * no process of that name is found.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Utils
{
	public class ProcUtils
	{
		[DllImport("user32.dll")]
		private static extern IntPtr SetActiveWindow(IntPtr hWnd);
		[DllImport("user32.dll", SetLastError = true)]
		private static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);
    
		public static Process[] GetRunningProcesses(string machineName)
		{
			// Null or empty falls back to ".", the local machine.
			if(machineName == null || machineName == string.Empty)
				machineName = ".";
			Process[] processList = Process.GetProcesses(machineName);
			return processList;
		}

		public static void ActivateWindow(string ProcessName)
		{
			ActivateWindow(ProcessName, ".");
		}
		public static void ActivateWindow(string ProcessName, string ComputerName)
		{
			try
			{
				Process pActivate = null;
				Process[] ps = Process.GetProcessesByName(ProcessName, ComputerName);
				if (ps.Length == 0)
				{
					// With no match the program is started on this machine instead of activated.
					Process.Start(ProcessName);
					return;
				}
				// With several matches, only the first one returned is activated.
				pActivate = ps[0];

				IntPtr hwnd = pActivate.MainWindowHandle;
				SetActiveWindow(hwnd);
				SwitchToThisWindow(hwnd, true);
			}
			catch
			{
				// Any failure, even from starting or activating, is reported as this one
				// exception.
				throw new InvalidOperationException("Process Not Found");
			}
		}
	}
}
