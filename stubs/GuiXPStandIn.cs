// Stand-in for the COM component's GUI helper object, which this machine cannot have: with no
// Windows window system here it draws and themes nothing, and answers the screen size and DPI that
// it is made with.
using System.Runtime.InteropServices;

namespace WelraVan.Stubs
{
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class GuiXPStandIn : _xnGuiXP
	{
		private readonly int m_ScreenWidth;
		private readonly int m_ScreenHeight;
		private readonly int m_FontsDPI;

		public GuiXPStandIn(int screenWidth, int screenHeight, int fontsDPI)
		{
			this.m_ScreenWidth = screenWidth;
			this.m_ScreenHeight = screenHeight;
			this.m_FontsDPI = fontsDPI;
		}

		public string xnWhoCreatedMe()
		{
			return this.GetType().FullName;
		}

		public bool xnXPInterfaceActive()
		{
			return false;
		}

		public bool xnInitCommonControls()
		{
			return true;
		}

		public int xnGetFontsDPI()
		{
			return this.m_FontsDPI;
		}

		public double xnGetAspectRatio()
		{
			return (double)this.m_ScreenWidth / this.m_ScreenHeight;
		}

		public int xnGetSystemMetrics(xn_eSystemMetrics iMetric)
		{
			switch (iMetric)
			{
				case xn_eSystemMetrics.SM_CXSCREEN:
					return this.m_ScreenWidth;
				case xn_eSystemMetrics.SM_CYSCREEN:
					return this.m_ScreenHeight;
				default:
					return 0;
			}
		}

		/// <summary>
		/// The drawing, theming, tab, transparency, position and window-lock calls leave everything
		/// as it was.
		/// </summary>
		public void xnDrawGradient(int hDC, int lLeft, int lTop, int lRight, int lBottom, int lEndColour, int lStartColour, bool bVertical)
		{
		}

		public void xnMakeTransparentControl(ref object fControls)
		{
		}

		public void xnPreparaTabs(ref object objForm, int lBckColor, bool bResize)
		{
		}

		public void xnPreparaTabsDeprecated(ref object objForm, int lBckColor, bool bResize)
		{
		}

		public void xnApplyXpTheme(ref object obj, string sClassTheme, int lPart)
		{
		}

		public void xnGetAbsolutePosition(object objControl, ref double dLeft, ref double dTop)
		{
		}

		public void xnLockWindow(int hWnd)
		{
		}

		public void xnUnlockWindow()
		{
		}
	}
}
