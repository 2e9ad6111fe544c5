// Stand-in for the COM component's dialogs object, which this machine cannot have: it makes the
// callbacks of __xnDialogs on every advised sink, as the component does while its dialog is open.
namespace WelraVan.Stubs
{
	/// <summary>
	/// Each method makes one callback on every advised sink with the values it is given; by-ref
	/// values come back to the caller after the handlers ran.
	/// </summary>
	public sealed class DialogsStandIn : ConnectionPointContainerStandIn
	{
		public DialogsStandIn() : base(typeof(__xnDialogs))
		{
		}

		public void RaiseWMCommand(int hDlg, ref int wParam, ref int lParam)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.WMCommand(hDlg, ref wParam, ref lParam);
			}
		}

		public void RaiseInitDialog(int hDlg)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.InitDialog(hDlg);
			}
		}

		public void RaiseFileChange(int hDlg)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.FileChange(hDlg);
			}
		}

		public void RaiseFolderChange(int hDlg)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.FolderChange(hDlg);
			}
		}

		public void RaiseDialogOK(ref bool bCancel)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.DialogOK(ref bCancel);
			}
		}

		public void RaiseTypeChange(int hDlg)
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.TypeChange(hDlg);
			}
		}

		public void RaiseDialogClose()
		{
			foreach (__xnDialogs sink in this.Sinks)
			{
				sink.DialogClose();
			}
		}
	}
}
