// Stand-in for the CAD's engine (Core.dll): the managed half behind libCore.so. Start() hands
// core.c a function pointer for each entry point it exports, so the SDK's DllImports reach the
// same in-memory model as its managed calls.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using IxmeNia.STC;

namespace IFWrapper
{
    public static partial class WrapperInterface
    {
        const CallingConvention CC = CallingConvention.Cdecl;
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_L(long a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_LBL(long a, bool b, long c);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_PI(IntPtr a, int n);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_S(string a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SS(string a, string b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SU(string a, uint b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SSnap(string a, Define.SnapTarget b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SCur(string a, Define.MouseCursor b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SSel(string a, Define.SelectorMode b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate void V_SPick(string a, Define.PickMode b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate bool B_L(long a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate bool B_LL(long a, long b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate bool B_LLS(long a, long b, string c);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate bool B_LPI(long a, IntPtr b, int n);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate bool B_SSB(string a, string b, bool c);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate long L_(); 
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate long L_L(long a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate long L_LL(long a, long b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate long L_LS(long a, string b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate int I_I(int a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate double D_L(long a);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate Define.ObjectType T_LL(long a, long b);
        [UnmanagedFunctionPointer(CC, CharSet = CharSet.Unicode)] delegate Define.DrawingType DT_L(long a);

        [DllImport("Core.dll")]
        static extern void core_register(string name, IntPtr fn);

        // The delegates are kept here so that the pointers core.c holds stay valid.
        static readonly List<Delegate> s_callbacks = new List<Delegate>();

        static void Reg(Delegate d)
        {
            s_callbacks.Add(d);
            core_register(d.Method.Name, Marshal.GetFunctionPointerForDelegate(d));
        }

        // The ids behind a long* and its count.
        static long[] Ids(IntPtr p, int n)
        {
            var a = new long[n];
            if (n > 0) Marshal.Copy(p, a, 0, n);
            return a;
        }

        /// <summary>Starts the stand-in: registers its entry points with libCore.so (once).</summary>
        public static void Start()
        {
            if (s_callbacks.Count > 0) return;
            Reg(new B_LPI(addSubsToPreBuilt)); Reg(new V_L(beginRvtQueue)); Reg(new V_L(endRvtQueue));
            Reg(new V_SSnap(ctrlBeginSnap)); Reg(new V_SCur(ctrlSetCursor)); Reg(new V_SSel(ctrlSetSelMode));
            Reg(new V_SS(ctrlSetTip)); Reg(new V_SU(ctrlSetTmpPickAndFlag)); Reg(new V_SU(ctrlSetTmpPickOrFlag));
            Reg(new V_SPick(ctrlSetTmpPickMode)); Reg(new V_S(deactivateController)); Reg(new V_S(quitController));
            Reg(new B_SSB(deleteCommonCfg)); Reg(new B_SSB(deleteGlobalCommonCfg));
            Reg(new L_(focusedScene)); Reg(new L_(focusedViewId)); Reg(new L_LS(getCompTempChildByUsage));
            Reg(new DT_L(getDrawingType)); Reg(new D_L(getPartGrossWeight)); Reg(new D_L(getPartLength));
            Reg(new D_L(getPartNetWeight)); Reg(new D_L(getPartSurfaceArea)); Reg(new D_L(getPartVolume));
            Reg(new B_L(initPartPrebuilt)); Reg(new B_L(refineCutPlane)); Reg(new B_L(refreshCompNow));
            Reg(new B_LL(objDisposed)); Reg(new L_LL(objModifyCounter)); Reg(new L_L(objScene)); Reg(new T_LL(objType));
            Reg(new I_I(phaseId2No)); Reg(new I_I(phaseNo2Id)); Reg(new L_L(sceneRvtId)); Reg(new V_L(setObjToPreBuiltMain));
            Reg(new V_LBL(tempShowInDepthVisViews)); Reg(new B_LLS(useCompTempChild)); Reg(new V_PI(setSceneCurs));
        }
    }
}
