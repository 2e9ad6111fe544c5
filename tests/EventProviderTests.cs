using System;
using WelraVan.Stubs;
using Xunit;

namespace WelraVan.Tests
{
	public class EventProviderTests
	{
		[Fact]
		public void DialogCallbacksReachTheirHandlersAndHandBackByRefValues()
		{
			DialogsStandIn dialogs = new DialogsStandIn();
			__xnDialogs_Event events = ComEventRouting.Cast<__xnDialogs_Event>(dialogs);
			string got = "";
			__xnDialogs_WMCommandEventHandler onWMCommand = (int hDlg, ref int wParam, ref int lParam) =>
			{
				got += "WMCommand " + hDlg + " " + wParam + " " + lParam + ";";
				wParam = 7;
				lParam = 8;
			};
			__xnDialogs_InitDialogEventHandler onInitDialog = hDlg => got += "InitDialog " + hDlg + ";";
			__xnDialogs_FileChangeEventHandler onFileChange = hDlg => got += "FileChange " + hDlg + ";";
			__xnDialogs_FolderChangeEventHandler onFolderChange = hDlg => got += "FolderChange " + hDlg + ";";
			__xnDialogs_DialogOKEventHandler onDialogOK = (ref bool bCancel) =>
			{
				got += "DialogOK " + bCancel + ";";
				bCancel = true;
			};
			__xnDialogs_TypeChangeEventHandler onTypeChange = hDlg => got += "TypeChange " + hDlg + ";";
			__xnDialogs_DialogCloseEventHandler onDialogClose = () => got += "DialogClose;";
			events.add_WMCommand(onWMCommand);
			events.add_InitDialog(onInitDialog);
			events.add_FileChange(onFileChange);
			events.add_FolderChange(onFolderChange);
			events.add_DialogOK(onDialogOK);
			events.add_TypeChange(onTypeChange);
			events.add_DialogClose(onDialogClose);

			int wParamSent = 1, lParamSent = 2;
			bool bCancelSent = false;
			dialogs.RaiseWMCommand(3, ref wParamSent, ref lParamSent);
			dialogs.RaiseInitDialog(4);
			dialogs.RaiseFileChange(5);
			dialogs.RaiseFolderChange(6);
			dialogs.RaiseDialogOK(ref bCancelSent);
			dialogs.RaiseTypeChange(9);
			dialogs.RaiseDialogClose();
			Assert.Equal("WMCommand 3 1 2;InitDialog 4;FileChange 5;FolderChange 6;DialogOK False;TypeChange 9;DialogClose;", got);
			Assert.Equal(7, wParamSent);
			Assert.Equal(8, lParamSent);
			Assert.True(bCancelSent);

			events.remove_WMCommand(onWMCommand);
			events.remove_InitDialog(onInitDialog);
			events.remove_FileChange(onFileChange);
			events.remove_FolderChange(onFolderChange);
			events.remove_DialogOK(onDialogOK);
			events.remove_TypeChange(onTypeChange);
			events.remove_DialogClose(onDialogClose);
			Assert.Equal(0, dialogs.SinkCount);
		}

		[Fact]
		public void TimerCallbackReachesItsHandlerUntilRemoved()
		{
			TimerStandIn timer = new TimerStandIn();
			__xnTimer_Event events = ComEventRouting.Cast<__xnTimer_Event>(timer);
			int ticks = 0;
			__xnTimer_OnTimerEventHandler onTimer = () => ticks++;
			events.add_OnTimer(onTimer);
			timer.RaiseOnTimer();
			timer.RaiseOnTimer();
			events.remove_OnTimer(onTimer);
			timer.RaiseOnTimer();
			Assert.Equal(2, ticks);
			Assert.Equal(0, timer.SinkCount);
		}

		[Fact]
		public void EachAddIsASubscriptionOfItsOwnAndEachRemoveTakesOnlyTheFirstMatch()
		{
			TimerStandIn timer = new TimerStandIn();
			__xnTimer_Event events = ComEventRouting.Cast<__xnTimer_Event>(timer);
			string got = "";
			__xnTimer_OnTimerEventHandler onA = () => got += "a";
			__xnTimer_OnTimerEventHandler onB = () => got += "b";
			events.remove_OnTimer(onA);
			events.add_OnTimer(onA);
			events.add_OnTimer(onB);
			events.add_OnTimer(onA);
			timer.RaiseOnTimer();
			Assert.Equal("aba", got);

			events.remove_OnTimer(() => got += "never added");
			events.remove_OnTimer(onA);
			Assert.Equal(2, timer.SinkCount);
			got = "";
			timer.RaiseOnTimer();
			Assert.Equal("ba", got);
			events.remove_OnTimer(onA);
			events.remove_OnTimer(onB);
			Assert.Equal(0, timer.SinkCount);
		}

		[Fact]
		public void ASinkHelperIgnoresTheCallbacksItHasNoDelegateFor()
		{
			DialogsStandIn dialogs = new DialogsStandIn();
			__xnDialogs_Event events = ComEventRouting.Cast<__xnDialogs_Event>(dialogs);
			int closes = 0;
			events.add_DialogClose(() => closes++);
			int wParam = 1, lParam = 2;
			bool bCancel = false;
			dialogs.RaiseWMCommand(3, ref wParam, ref lParam);
			dialogs.RaiseInitDialog(3);
			dialogs.RaiseFileChange(3);
			dialogs.RaiseFolderChange(3);
			dialogs.RaiseDialogOK(ref bCancel);
			dialogs.RaiseTypeChange(3);
			dialogs.RaiseDialogClose();
			Assert.Equal(1, closes);
			Assert.Equal(1, dialogs.SinkCount);
			Assert.Equal(1, wParam);
			Assert.False(bCancel);
			((IDisposable)events).Dispose();
		}

		[Fact]
		public void TheLastRemoveReleasesTheConnectionPointAndALaterAddFindsItAgain()
		{
			DialogsStandIn dialogs = new DialogsStandIn();
			__xnDialogs_Event events = ComEventRouting.Cast<__xnDialogs_Event>(dialogs);
			int inits = 0;
			__xnDialogs_InitDialogEventHandler onInitDialog = hDlg => inits++;
			__xnDialogs_DialogCloseEventHandler onDialogClose = () => { };
			events.add_InitDialog(onInitDialog);
			events.add_DialogClose(onDialogClose);
			events.remove_InitDialog(onInitDialog);
			events.remove_DialogClose(onDialogClose);
			events.add_InitDialog(onInitDialog);
			dialogs.RaiseInitDialog(1);
			Assert.Equal(1, inits);
			Assert.Equal(1, dialogs.SinkCount);
			((IDisposable)events).Dispose();
		}

		[Fact]
		public void AnAddFailsWhenTheContainerHasNoMatchingPoint()
		{
			__xnTimer_Event events = ComEventRouting.Cast<__xnTimer_Event>(new DialogsStandIn());
			Assert.Throws<NullReferenceException>(() => events.add_OnTimer(() => { }));
		}

		[Fact]
		public void DisposeOfTheDialogsProviderUnadvisesEveryHandler()
		{
			DialogsStandIn dialogs = new DialogsStandIn();
			__xnDialogs_Event events = ComEventRouting.Cast<__xnDialogs_Event>(dialogs);
			int calls = 0;
			events.add_InitDialog(hDlg => calls++);
			events.add_DialogClose(() => calls++);
			((IDisposable)events).Dispose();
			dialogs.RaiseInitDialog(1);
			dialogs.RaiseDialogClose();
			Assert.Equal(0, dialogs.SinkCount);
			Assert.Equal(0, calls);
		}

		[Fact]
		public void DisposeOfTheTimerProviderUnadvisesEveryHandler()
		{
			TimerStandIn timer = new TimerStandIn();
			__xnTimer_Event events = ComEventRouting.Cast<__xnTimer_Event>(timer);
			int ticks = 0;
			events.add_OnTimer(() => ticks++);
			events.add_OnTimer(() => ticks++);
			((IDisposable)events).Dispose();
			timer.RaiseOnTimer();
			Assert.Equal(0, timer.SinkCount);
			Assert.Equal(0, ticks);
		}
	}
}
