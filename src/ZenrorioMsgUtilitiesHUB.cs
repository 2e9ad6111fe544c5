/*
 * Declares two COM interfaces for objects looked up by their GUID, so managed code can call them
 * through a runtime callable wrapper. Neither interface has a managed body: the runtime marshals
 * each call across the COM boundary. Strings go as BSTR and objects as IDispatch pointers, and
 * `ref` parameters are copied back to the caller after the call. The interfaces share no state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// Dual interfaces bind through the vtable, so member order must match the COM type's slot
    /// order; reordering or inserting members would call the wrong native method.
    /// </summary>
    [ComImport, Guid("A03FA60B-1A11-4CA0-AF8A-BF811BFDF7B1"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _xnGuiXP
    {
        /// <summary>
        /// InternalCall with a DispId makes the runtime forward the call; late-bound callers use
        /// these consecutive dispatch IDs instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809344)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnWhoCreatedMe();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809345)]
        bool xnXPInterfaceActive();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809346)]
        bool xnInitCommonControls();
        /// <summary>
        /// The device context handle and colours are passed as 32-bit ints, and callers that omit
        /// bVertical get false at compile time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809347)]
        void xnDrawGradient([In] int hDC, [In] int lLeft, [In] int lTop, [In] int lRight, [In] int lBottom, [In] int lEndColour, [In] int lStartColour, [In] bool bVertical = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        void xnMakeTransparentControl([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object fControls);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809349)]
        void xnPreparaTabs([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In] int lBckColor = -1, [In] bool bResize = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809350)]
        void xnPreparaTabsDeprecated([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In] int lBckColor = -1, [In] bool bResize = false);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809351)]
        void xnApplyXpTheme([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object obj, [In, MarshalAs(UnmanagedType.BStr)] string sClassTheme, [In] int lPart);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809352)]
        int xnGetFontsDPI();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809353)]
        double xnGetAspectRatio();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354)]
        int xnGetSystemMetrics([In] xn_eSystemMetrics iMetric);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809355)]
        void xnGetAbsolutePosition([In, MarshalAs(UnmanagedType.IDispatch)] object objControl, [In][Out] ref double dLeft, [In][Out] ref double dTop);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809356)]
        void xnLockWindow([In] int hWnd);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809357)]
        void xnUnlockWindow();
    }

    [ComImport, Guid("AD7AEF7A-F0DE-4793-8AA6-4D97437BD22D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _xnMD5
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnMD5([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sValue);
    }
}
