using System;
using WelraVan.Stubs;

namespace WelraVan.Example
{
	/// <summary>
	/// Does a caller's part: subscribes handlers to the dialogs and timer events, has the stand-ins
	/// make their callbacks, removes the handlers and disposes a provider that still has some;
	/// then hashes each text on its command line and asks a GUI helper for the screen's size and DPI.
	/// </summary>
	internal static class Program
	{
		private static void Main(string[] args)
		{
			DialogsStandIn dialogs = new DialogsStandIn();
			__xnDialogs_Event dialogEvents = ComEventRouting.Cast<__xnDialogs_Event>(dialogs);
			__xnDialogs_WMCommandEventHandler onWMCommand = (int hDlg, ref int wParam, ref int lParam) =>
			{
				Console.WriteLine("WMCommand: hDlg {0}, wParam {1}, lParam {2}; sets wParam to {3}", hDlg, wParam, lParam, wParam + 1);
				wParam++;
			};
			__xnDialogs_InitDialogEventHandler onInitDialog = hDlg => Console.WriteLine("InitDialog: hDlg {0}", hDlg);
			__xnDialogs_FileChangeEventHandler onFileChange = hDlg => Console.WriteLine("FileChange: hDlg {0}", hDlg);
			__xnDialogs_FolderChangeEventHandler onFolderChange = hDlg => Console.WriteLine("FolderChange: hDlg {0}", hDlg);
			__xnDialogs_DialogOKEventHandler onDialogOK = (ref bool bCancel) =>
			{
				Console.WriteLine("DialogOK: bCancel {0}; cancels", bCancel);
				bCancel = true;
			};
			__xnDialogs_TypeChangeEventHandler onTypeChange = hDlg => Console.WriteLine("TypeChange: hDlg {0}", hDlg);
			__xnDialogs_DialogCloseEventHandler onDialogClose = () => Console.WriteLine("DialogClose");
			dialogEvents.add_WMCommand(onWMCommand);
			dialogEvents.add_InitDialog(onInitDialog);
			dialogEvents.add_FileChange(onFileChange);
			dialogEvents.add_FolderChange(onFolderChange);
			dialogEvents.add_DialogOK(onDialogOK);
			dialogEvents.add_TypeChange(onTypeChange);
			dialogEvents.add_DialogClose(onDialogClose);

			int wParamSent = 100, lParamSent = 200;
			bool bCancelSent = false;
			dialogs.RaiseInitDialog(1);
			dialogs.RaiseWMCommand(1, ref wParamSent, ref lParamSent);
			Console.WriteLine("the dialogs stand-in got back wParam {0}, lParam {1}", wParamSent, lParamSent);
			dialogs.RaiseFileChange(1);
			dialogs.RaiseFolderChange(1);
			dialogs.RaiseTypeChange(1);
			dialogs.RaiseDialogOK(ref bCancelSent);
			Console.WriteLine("the dialogs stand-in got back bCancel {0}", bCancelSent);
			dialogs.RaiseDialogClose();

			dialogEvents.remove_WMCommand(onWMCommand);
			dialogEvents.remove_InitDialog(onInitDialog);
			dialogEvents.remove_FileChange(onFileChange);
			dialogEvents.remove_FolderChange(onFolderChange);
			dialogEvents.remove_DialogOK(onDialogOK);
			dialogEvents.remove_TypeChange(onTypeChange);
			dialogEvents.remove_DialogClose(onDialogClose);
			Console.WriteLine("handlers removed; the dialogs stand-in holds {0} sinks", dialogs.SinkCount);

			TimerStandIn timer = new TimerStandIn();
			__xnTimer_Event timerEvents = ComEventRouting.Cast<__xnTimer_Event>(timer);
			int ticks = 0;
			__xnTimer_OnTimerEventHandler onTimer = () => Console.WriteLine("OnTimer: tick {0}", ++ticks);
			timerEvents.add_OnTimer(onTimer);
			timer.RaiseOnTimer();
			timer.RaiseOnTimer();
			timerEvents.remove_OnTimer(onTimer);
			timer.RaiseOnTimer();
			Console.WriteLine("handler removed; the timer stand-in holds {0} sinks", timer.SinkCount);

			timerEvents.add_OnTimer(onTimer);
			timerEvents.add_OnTimer(onTimer);
			Console.WriteLine("before Dispose, the timer stand-in holds {0} sinks", timer.SinkCount);
			((IDisposable)timerEvents).Dispose();
			Console.WriteLine("after Dispose, the timer stand-in holds {0} sinks", timer.SinkCount);

			_xnMD5 md5 = new MD5StandIn();
			foreach (string text in args)
			{
				string sValue = text;
				Console.WriteLine("MD5 of \"{0}\": {1}", text, md5.xnMD5(ref sValue));
			}

			_xnGuiXP gui = new GuiXPStandIn(1280, 1024, 120);
			Console.WriteLine("{0}: screen {1} x {2}, aspect ratio {3}, fonts DPI {4}", gui.xnWhoCreatedMe(),
				gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CXSCREEN), gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CYSCREEN),
				gui.xnGetAspectRatio(), gui.xnGetFontsDPI());
		}
	}
}
