using System.Runtime.InteropServices;

namespace WelraVan
{
	/// <summary>
	/// The wrapper maps this to a COM enum, so the member order fixes the values: efCrLf is 0, efLf
	/// is 1 and efNoFolding is 2.
	/// </summary>
	[Guid("03E5BE55-568D-43BE-A1B0-628E28F8F850")]
	public enum EncodeFolding
	{
		efCrLf,
		efLf,
		efNoFolding
	}
	/// <summary>
	/// The values follow the Win32 ShowWindow codes. SW_MAXIMIZE and SW_SHOWMAXIMIZED share 3, so
	/// ToString may return either name.
	/// </summary>
	[Guid("6411AF56-F972-4ECF-B7F3-517CE19E289A")]
	public enum EShowHelpWindowPos
	{
		SW_HIDE = 0,
		SW_MAXIMIZE = 3,
		SW_MINIMIZE = 6,
		SW_SHOW = 5,
		SW_SHOWMAXIMIZED = 3,
		SW_SHOWMINIMIZED = 2,
		SW_SHOWMINNOACTIVE = 7,
		SW_SHOWNA = 8,
		SW_SHOWNOACTIVATE = 4,
		SW_SHOWNORMAL = 1
	}
	/// <summary>
	/// The values follow the WinHelp command codes. The pairs CONTENTS/INDEX (3) and
	/// SETCONTENTS/SETINDEX (5) are equal, so they are not distinct at runtime.
	/// </summary>
	[Guid("4AAA00E9-31B9-4174-8389-AEC65A964BA1")]
	public enum EShowHelpCommands
	{
		HELP_COMMAND = 258,
		HELP_CONTENTS = 3,
		HELP_CONTEXT = 1,
		HELP_CONTEXTPOPUP = 8,
		HELP_FORCEFILE = 9,
		HELP_HELPONHELP = 4,
		HELP_INDEX = 3,
		HELP_KEY = 257,
		HELP_MULTIKEY = 513,
		HELP_PARTIALKEY = 261,
		HELP_QUIT = 2,
		HELP_SETCONTENTS = 5,
		HELP_SETINDEX = 5,
		HELP_SETWINPOS = 515,
		HELP_FINDER = 11
	}
	/// <summary>
	/// The ordinals run from 0 to 5 in the order listed, and the component reads them by number.
	/// </summary>
	[Guid("9D7622CE-0B86-4557-B610-14EBD2DC80E6")]
	public enum EncDecFormat
	{
		edfBase64,
		edfHex,
		edfHexAscii,
		edfHexAddr,
		edfHexAsciiAddr,
		edfHexRaw
	}
	/// <summary>
	/// The values follow the Win32 GetSystemMetrics codes.
	/// </summary>
	public enum xn_eSystemMetrics
	{
		SM_CXSCREEN = 0,
		SM_CYSCREEN = 1
	}
}
