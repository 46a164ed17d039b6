/*
 * Gives managed code one static entry point, Native, into the editor's native core. The DllImport
 * declarations bind exported functions of Core.dll directly and marshal every string as UTF-16.
 * The one-line methods at the end forward to WrapperInterface instead. Those returning text pass
 * the result through Define.PWS, some after Define.wsFromStr. Native has no fields: documents,
 * views, layout cells, current objects, controllers and the component-edit session are held on the
 * native side and addressed by long ids or by name strings.
 */
using System;
using System.Runtime.InteropServices;
using IxmeNia.STC;

namespace IFWrapper
{
    /// <summary>
    /// Every member is static, so an instance of Native would carry nothing and every call is
    /// written as Native.name. Core.dll is loaded on the first call to any imported member, not at
    /// startup. A missing library therefore shows up at that call as DllNotFoundException, and a
    /// missing export as EntryPointNotFoundException.
    /// </summary>
    public class Native
    {

        //-----------------------------------------------------------------------
        // 函数声明
        //-----------------------------------------------------------------------
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void disposeApp();

        /// <summary>
        /// quitApp, like disposeApp above, returns nothing, so neither reports an outcome. Nothing
        /// in this class decides which of them runs first; that order belongs to the caller.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void quitApp();

        /// <summary>
        /// appRender, appUpdate and appUpdateAndRender take no arguments, so they act only on state
        /// the native app already holds. The combined entry point is one crossing into Core.dll
        /// where calling the other two separately costs two.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void appRender();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void appUpdate();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void appUpdateAndRender();

        /// <summary>
        /// w and h cross as 32-bit ints by value. Nothing here rejects zero or negative sizes, so
        /// whatever the caller passes reaches the native side unchanged.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void onCanvasResize(int w, int h);

        /// <summary>
        /// hwnd is pointer-sized: 4 bytes in a 32-bit process and 8 in a 64-bit one. IntPtr.Zero
        /// crosses as a null handle.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void showModalDialog(IntPtr hwnd);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long STCoreFrame();

        /// <summary>
        /// mainHandle returns a pointer-sized IntPtr and STCoreFrame above returns a 64-bit long.
        /// Neither takes an argument, so both read only native state.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr mainHandle();

        /// <summary>
        /// A bool return without MarshalAs is read as a 4-byte Win32 BOOL. The native function
        /// therefore returns a 32-bit int, and any nonzero value becomes true. The same holds for
        /// every bool-returning import and every plain bool parameter in this block.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isTrialRegistered();

        /// <summary>
        /// With CharSet.Unicode each string argument crosses as a null-terminated UTF-16 buffer
        /// that is valid only for the duration of the call. A null string arrives as a null
        /// pointer. A pointer the native side keeps after returning is no longer backed by the
        /// managed string.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool hasPath(string path);

        /// <summary>
        /// testDocumentLockFile returns a 32-bit int rather than a bool. Callers compare it against
        /// codes defined natively, because nothing here maps them to names.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int testDocumentLockFile(string projPath);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isPathHasDocument(string path);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDocumentHasNewerBackup(string path);

        /// <summary>
        /// isDocumentModifiedAfterLastSave and isDocumentReadOnly take no path, so they describe
        /// whichever document is open natively. isDocumentOpened and isDocumentMultiUser, by
        /// contrast, are asked about a given path.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDocumentModifiedAfterLastSave();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDocumentReadOnly();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDocumentOpened(string path);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDocumentMultiUser(string projPath);

        /// <summary>
        /// newDocument passes projPath and env as two UTF-16 strings and reports through a BOOL.
        /// closeDocument takes no path and so acts on the current document.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool newDocument(string projPath, string env);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool closeDocument();

        /// <summary>
        /// The save calls return DocumentSaveResult marshalled as its underlying integer type. A
        /// number the enum does not name still comes back, simply cast to the enum.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DocumentSaveResult saveDocument(bool async, string progress);

        /// <summary>
        /// saveAsDocument puts the target path before the same async and progress pair that
        /// saveDocument takes. saveTempDocument takes only progress, so it has no async switch.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DocumentSaveResult saveAsDocument(string projPath, bool async, string progress);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DocumentSaveResult saveTempDocument(string progress);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool packageDocument();

        /// <summary>
        /// sceneRvtId turns a scene id into another long, which is the kind of value beginRvtQueue
        /// and endRvtQueue take. All three use long, so passing a scene id straight to the queue
        /// calls compiles without complaint.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long sceneRvtId(long sceneId);

        /// <summary>
        /// beginRvtQueue and endRvtQueue are separate void calls keyed by the same id, and nothing
        /// here pairs them. If code between them throws, the end call runs only if the caller
        /// places it in a finally block.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void beginRvtQueue(long rvtId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void endRvtQueue(long rvtId);

        /// <summary>
        /// resetProjectToSinglUser takes a path. isMultiUserProject and beginSingleUserEdit take
        /// none and act on the project currently open.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void resetProjectToSinglUser(string projPath);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isMultiUserProject();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void beginSingleUserEdit();

        /// <summary>
        /// viewMgrMode and setViewMgrMode exchange ViewManagerMode as its underlying integer. The
        /// setter returns nothing, so reading the getter again is the only way here to see the mode
        /// afterwards.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.ViewManagerMode viewMgrMode();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setViewMgrMode(IxmeNia.STC.Define.ViewManagerMode mode);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void resetUILayoutToDefault();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void resetCompFastBarsToDefault();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void initShortCuts();

        /// <summary>
        /// initShortCut and setShortCut share one signature: fu, the target LayoutCellType, vk and
        /// three modifier bools, each modifier crossing as a 4-byte BOOL. Swapping two modifiers
        /// compiles silently because all three are bool.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool initShortCut(string fu, IxmeNia.STC.Define.LayoutCellType cellType, int vk, bool ctrl, bool alt, bool shift);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setShortCut(string fu, IxmeNia.STC.Define.LayoutCellType cellType, int vk, bool ctrl, bool alt, bool shift);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool restoreShortCuts();

        /// <summary>
        /// isValidShortCutKey takes vk in the same int form the shortcut setters use.
        /// isBuiltInShortCut takes a single uint sc instead of a key and separate modifiers.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isValidShortCutKey(int vk);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isBuiltInShortCut(uint sc);

        /// <summary>
        /// colors is a blittable uint array, so it is pinned and passed as a pointer to its first
        /// element without any length. nColors alone tells the native side how many entries to
        /// read, so it should not exceed colors.Length; for an eight-element array, pass 8.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool saveClassColors(uint[] colors, int nColors);

        /// <summary>
        /// focusedCellId and focusedCellType are two separate native calls, not one snapshot.
        /// Reading both describes the same cell only if focus does not change between them.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long focusedCellId();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.LayoutCellType focusedCellType();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isFocusedCellsAllTopMost();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setFocusedCellTopMost(bool topMost);

        /// <summary>
        /// setCellFullScr takes the wanted state as bFullScr. switchCellFullScr takes only the id
        /// and returns nothing, so the resulting state has to be read back with isCellFullScreen.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setCellFullScr(long id, bool bFullScr);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void switchCellFullScr(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setFocusedCell(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isCellFullScreen(long cellId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void resetFocusedCellPos();

        /// <summary>
        /// removeCellFromLayout reports through a BOOL, unlike the other cell calls around it,
        /// which return nothing.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool removeCellFromLayout(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void undoFocusedCell();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redoFocusedCell();

        /// <summary>
        /// Undo and redo come in pairs for a pool, a scene or a drawing, each keyed by a long id.
        /// These pairs return nothing, so the caller learns no outcome; undoCurObjs and redoCurObjs
        /// further down return a BOOL instead.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void undoPool(long poolId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redoPool(long poolId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void undoScene(long sceneId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redoScene(long sceneId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void undoDrawing(long drId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redoDrawing(long drId);

        /// <summary>
        /// The controller calls from here on are keyed by the controller's name string rather than
        /// by an id. popController needs no name, and the slot-based controller(int) accessor near
        /// the end reads names back.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlBeginSnap(string name, IxmeNia.STC.Define.SnapTarget target);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetSelMode(string name, IxmeNia.STC.Define.SelectorMode selMode);

        /// <summary>
        /// ctrlSetTmpPickAndFlag and ctrlSetTmpPickOrFlag each pass a raw uint flag set. The
        /// meaning of individual bits is defined natively, not in this class.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetTmpPickAndFlag(string name, uint flags);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetTmpPickOrFlag(string name, uint flags);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetTmpPickMode(string name, IxmeNia.STC.Define.PickMode mode);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetTip(string name, string tip);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void ctrlSetCursor(string name, IxmeNia.STC.Define.MouseCursor cursor);

        /// <summary>
        /// quitController and deactivateController take the same name argument but bind different
        /// entry points. popController takes nothing and acts on whatever the native side holds.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void quitController(string name);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void deactivateController(string name);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void popController();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isFocusedCellSnappingPoint();

        /// <summary>
        /// Pick and snap settings are kept per LayoutCellType: each getter takes the cell type, and
        /// each matching setter takes it too plus invokeUI, which crosses as a 4-byte BOOL.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.PickMode pickMode(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPickMode(IxmeNia.STC.Define.LayoutCellType cellType, IxmeNia.STC.Define.PickMode mode, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint pickFlag(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPickFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flags, bool invokeUI);

        /// <summary>
        /// updatePickFlag differs from setPickFlag by the extra enable argument between flags and
        /// invokeUI. Swapping enable and invokeUI compiles silently since both are bool.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool updatePickFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flags, bool enable, bool invokeUI);

        /// <summary>
        /// togglePickAll and togglePickPart take only the cell type and invokeUI. No state value is
        /// passed in, and the new state is not returned.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool togglePickAll(IxmeNia.STC.Define.LayoutCellType cellType, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool togglePickPart(IxmeNia.STC.Define.LayoutCellType cellType, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.SnapMode snapMode(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setSnapMode(IxmeNia.STC.Define.LayoutCellType cellType, IxmeNia.STC.Define.SnapMode mode, bool invokeUI);

        /// <summary>
        /// The ptSnapFlag and plSnapFlag values are separate uints per cell type. The pl set has no
        /// update variant taking an enable argument, unlike the point flags.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint ptSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flags, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool updatePtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flags, bool enable, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint plSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPlSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flags, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.SnapRefPlane snapRefPlane(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setSnapRefPlane(IxmeNia.STC.Define.LayoutCellType cellType, IxmeNia.STC.Define.SnapRefPlane plane, bool invokeUI);

        /// <summary>
        /// Two temporary point-snap values exist per cell type, read by tmpPtSnapFlag and
        /// tmpUsrPtSnapFlag. Only setTmpPtSnapFlag takes invokeUI; setTmpUsrPtSnapFlag has no such
        /// argument.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint tmpPtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint tmpUsrPtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setTmpPtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flag, bool invokeUI);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setTmpUsrPtSnapFlag(IxmeNia.STC.Define.LayoutCellType cellType, uint flag);

        /// <summary>
        /// revertSnap and completeSnap take only the cell type and each reports through a BOOL.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool revertSnap(IxmeNia.STC.Define.LayoutCellType cellType);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool completeSnap(IxmeNia.STC.Define.LayoutCellType cellType);

        /// <summary>
        /// toggleSnapLock adds a SpaceAxis, passed as its underlying integer, to the cell type.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool toggleSnapLock(IxmeNia.STC.Define.LayoutCellType cellType, IxmeNia.STC.Define.SpaceAxis axis);

        /// <summary>
        /// snapPointByInput hands the input text over as UTF-16 together with a uint flag. Nothing
        /// here checks the text's format before it crosses.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool snapPointByInput(IxmeNia.STC.Define.LayoutCellType cellType, string input, uint flag, bool invokeUI);

        /// <summary>
        /// The two filter setters take a configuration name. Their readers, getPickObjFilterCfg and
        /// getDrPickFilter, go through WrapperInterface near the end rather than through DllImport.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPickObjFilterCfg(string cfgName);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setDrPickFilterFlag(string cfgName);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool clearFocusedViewHover();

        /// <summary>
        /// Both render-mode calls take a ViewRenderMode and apply to the focused views. They differ
        /// only in the entry point bound.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool modifyPartRenderModeInFocusedViews(IxmeNia.STC.Define.ViewRenderMode rdMode);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool modifyPartRenderModeCompInFocusedViews(IxmeNia.STC.Define.ViewRenderMode rdMode);

        /// <summary>
        /// ptSize crosses as a 64-bit double by value. No range is checked here before it is
        /// applied in every view.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool modifyPointSizeInAllViews(double ptSize);

        /// <summary>
        /// isViewNameValid takes a view id alongside the name. isTempView and focusedViewId below
        /// use the same long id type.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isViewNameValid(string name, long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isTempView(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long focusedViewId();

        /// <summary>
        /// deleteViews follows the array-plus-count pattern: ids is pinned and passed as a pointer,
        /// and nIds says how many entries to read. With ids.Length 3 and nIds 2, only the first two
        /// ids are given.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void deleteViews(long[] ids, int nIds);

        /// <summary>
        /// The create calls return the new view's id as a long. temp crosses as a 4-byte BOOL, and
        /// isTempView above accepts such an id.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createView3DForCurObjs(string viewName, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createViewOrthoForCurObjs(string viewName, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createObjView3D(long objId, string viewName, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createObjViewOrtho(long objId, string viewName, bool temp);

        /// <summary>
        /// The three side-based creators share one argument list (objId, viewName, ObjectSide,
        /// temp) and differ only in the entry point bound. Calling the wrong one compiles because
        /// the signatures match.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createObjViewFromModelSide(long objId, string viewName, IxmeNia.STC.Define.ObjectSide objSide, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createObjViewFromObjSide(long objId, string viewName, IxmeNia.STC.Define.ObjectSide objSide, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createModelViewFromObjSide(long objId, string viewName, IxmeNia.STC.Define.ObjectSide objSide, bool temp);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void focusCurObjsInFocusedView(IxmeNia.STC.Define.ViewFocusMode focusMode);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void hideCurObjsInFocusedView();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void resetFocusedViewCamPose();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void switchFocusedViewType();

        /// <summary>
        /// The redraw and dirty calls each come in a focused-views and an active-views form. All
        /// four are void and take no arguments.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redrawFocusedViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void redrawActiveViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void dirtyFocusedViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void dirtyActiveViews();

        /// <summary>
        /// pixel is a 32-bit int paired with a SpaceAxis. The rotate call below takes two doubles,
        /// anglH and anglV, and the scale call a single double ratio. All three act on the focused
        /// cell.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void moveCameraInFocusedCell(IxmeNia.STC.Define.SpaceAxis axis, int pixel);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void centerCameraInFocusedCell();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void rotateCameraInFocusedCell(double anglH, double anglV);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void scaleCameraInFocusedCell(double ratio);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void scaleViewByWorkBox();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void scaleViewByCurObjs();

        /// <summary>
        /// The four work-area setters take no arguments and return nothing. They differ by source
        /// (model, visible area, current objects) and by target (focused or active views).
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setWorkAreaToModelInFocusedViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setWorkAreaToVisibleAreaInFocusedViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setWorkAreaToCurObjsInFocusedViews();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setWorkAreaToCurObjsInActiveViews();

        /// <summary>
        /// createModelViewBase takes a SpacePlane and a double height and returns a long view id.
        /// The ByFocusedWorkPlane variant takes nothing.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createModelViewBase(IxmeNia.STC.Define.SpacePlane plane, double height);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long createModelViewByFocusedWorkPlane();

        /// <summary>
        /// addActiveViews and removeActiveViews use the ids and nIds pattern plus one more BOOL,
        /// addLayout or removeLayout.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void addActiveViews(long[] ids, int nIds, bool addLayout);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void removeActiveViews(long[] ids, int nIds, bool removeLayout);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isFocusedViewWorkBoxVis();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setFocusedViewWorkBoxVis(bool b);

        /// <summary>
        /// The argument order is objId, then bRefSrcs as a BOOL, then ignoreCheckDepthViewId as a
        /// long view id.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void tempShowInDepthVisViews(long objId, bool bRefSrcs, long ignoreCheckDepthViewId);

        /// <summary>
        /// focusedScene returns a long, the same type that every sceneId parameter in this class
        /// takes.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long focusedScene();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.ObjectType curObjsUnifiedType();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void reloadCADRef(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setCurObjsToFocusedViewVisObjs();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool deleteCurObjs();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool undoCurObjs();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool redoCurObjs();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setSceneCur(long id);

        /// <summary>
        /// setSceneCurs is the array form of setSceneCur: ids is pinned and nIds gives the count.
        /// Neither reports an outcome.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setSceneCurs(long[] ids, int nIds);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isCurSPPartsRdModeAllDetail();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isCurCuttersAllPrepare();

        /// <summary>
        /// modifyCurCuttersPrepare and modifyCurCuttersExactCut each take one bool.
        /// isCurCuttersAllPrepare above reads back only the prepare state.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool modifyCurCuttersPrepare(bool bPrepare);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool modifyCurCuttersExactCut(bool b);

        /// <summary>
        /// objModifyCounter and objDisposed need both a scene id and an object id. objScene below
        /// takes only an object id and returns a long that fits the sceneId parameters.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long objModifyCounter(long sceneId, long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool objDisposed(long sceneId, long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long objScene(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.ObjectType objType(long sceneId, long objId);

        /// <summary>
        /// objFlags returns a ushort, a 16-bit unsigned value, unlike the uint pick and snap flags.
        /// Its bits are defined natively.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern ushort objFlags(long sceneId, long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool splitCurPartsToPlates();

        /// <summary>
        /// The part type checks take only an object id, without a scene id, and each reports
        /// through a BOOL.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isBeam(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isBeamOrPoly(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isPolyBeam(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isPlatePart(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isCutterPart(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool initPartPrebuilt(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool refineCutPlane(long objId);

        /// <summary>
        /// The part measures come back as doubles in whatever units the native side uses. Each is a
        /// separate call, so reading all five costs five crossings into Core.dll.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern double getPartNetWeight(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern double getPartGrossWeight(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern double getPartVolume(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern double getPartSurfaceArea(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern double getPartLength(long partId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isMainPartOfPrebuit(long partId);

        /// <summary>
        /// deleteCommonCfg and deleteGlobalCommonCfg take a type, a name and a save BOOL. Their
        /// readers and writers are WrapperInterface forwarders near the end.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool deleteCommonCfg(string type, string name, bool save);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool deleteGlobalCommonCfg(string type, string name, bool save);

        /// <summary>
        /// The move calls take offsets as three doubles and return a MoveResult as its underlying
        /// integer. Only the CurObjs variant also takes bUsrModify.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.MoveResult moveFocusedViewsPlaneByLineStrideInWorkSpace(double dx, double dy, double dz);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.MoveResult moveCurObjsByLineStrideInWorkSpace(double dx, double dy, double dz, bool bUsrModify);

        /// <summary>
        /// The mirror move and the mirror copy share x0, y0 and angl. The copy returns CopyResult
        /// and has no bUsrModify argument.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.MoveResult moveCurObjsByMirrorInWorkSpace(double x0, double y0, double angl, bool bUsrModify);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.CopyResult copyCurObjsByMirrorInWorkSpace(double x0, double y0, double angl);

        /// <summary>
        /// newPreBuilt takes ids and nIds like the other array calls and returns a long.
        /// addSubsToPreBuilt takes the target id first, then the array and its count.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long newPreBuilt(long[] ids, int nIds);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setObjToPreBuiltMain(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setCurObjsToPreBuiltMain();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool addSubsToPreBuilt(long dstId, long[] subIds, int nSubIds);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool removeObjFromPreBuilt(long rmvId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool removeCurObjsFromPreBuilt();

        /// <summary>
        /// Each explode call has a form taking an explicit id and a form acting on the current
        /// objects. All four report through a BOOL.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodeRootPreBuilt(long assId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodeCurObjsRootPreBuilt();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodePreBuilt(long id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodeCurObjsPreBuilt();

        /// <summary>
        /// The three profile-name checks pass the name as UTF-16 and report through a BOOL.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDynamicProfile(string name);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool saveDynamicProfileToUser(string name);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isProfileNameValid(string name);

        /// <summary>
        /// phaseId2No and phaseNo2Id convert between two separate int spaces. isPhaseNoValid checks
        /// a number, not an id.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int phaseId2No(int id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int phaseNo2Id(int no);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isPhaseNoValid(int no);

        /// <summary>
        /// addPhase returns an int. setPhaseById then takes the id first and the number second;
        /// because both are int, swapping them compiles silently.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int addPhase();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setPhaseById(int id, int no, string name, string cmt);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void dirtyPhaseManager();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setCurPhaseById(int id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setCurObjsToPhase(int id);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool prepareClashUserFolder();

        /// <summary>
        /// queryBoltShaftTypeByAssembly takes the ass string and returns BoltType as its integer.
        /// The size and length queries near the end take the same string.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.BoltType queryBoltShaftTypeByAssembly(string ass);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool splitCurBoltsByDepthProbe();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool convertCurBoltGroupsToHole();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool ungroupCurRFBarGroups();

        /// <summary>
        /// refreshCompNow and explodeComp act on one object id, while refreshCurComps and
        /// explodeCurCompsInFocusedView act on the current objects.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool refreshCompNow(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodeCurCompsInFocusedView();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool explodeComp(long objId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool tryImportCompCfg(string file);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isCompCfgNameExisted(string name);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool refreshCurComps();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setObjUsageInComp(long objId, string usage);

        /// <summary>
        /// useCompTempChild takes objId, cid and usage. getCompTempChildByUsage takes a component
        /// id and usage and returns a long.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool useCompTempChild(long objId, long cid, string usage);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long getCompTempChildByUsage(long compId, string usage);

        /// <summary>
        /// compEditSceneId returns a 32-bit int, unlike the long scene ids elsewhere. It widens
        /// implicitly when passed to a long parameter.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int compEditSceneId();

        /// <summary>
        /// compEditSave and compEditSaveScript take the same updateObjs BOOL. compEditSaveAs takes
        /// a configuration name instead.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditSave(bool updateObjs);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditSaveScript(bool updateObjs);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditSaveAs(string cfgName);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void closeCompEdit();

        /// <summary>
        /// reloadUI and reloadScript are adjacent bools, so swapping them compiles silently.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditReCreate(bool reloadUI, bool reloadScript);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long compEditObjId();

        /// <summary>
        /// compEditViewId looks up a view by a string and returns a long id.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long compEditViewId(string view);

        /// <summary>
        /// compEditPlSnapFlag and its setter hold one uint with no LayoutCellType argument, unlike
        /// plSnapFlag above.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern uint compEditPlSnapFlag();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void setCompEditPlSnapFlag(uint flags);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool setCurByCompEditVar(long vid);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool saveCompEditVars();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditAddCursToComponent();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool compEditIsEditViewFocused();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool enableCreateDrawing();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool enableDeleteDrawing();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDrawingLocked(long drId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDrawingDirty(long drId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern bool isDrawingNumberDirty(long drId);

        /// <summary>
        /// There are two id and type pairs: focusedDrawingId with focusedDrawingType, and
        /// topDrawingId with topDrawingType. getDrawingType takes any drawing id.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long focusedDrawingId();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DrawingType getDrawingType(long drId);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DrawingType focusedDrawingType();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern long topDrawingId();

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern IxmeNia.STC.Define.DrawingType topDrawingType();

        /// <summary>
        /// deleteDrawingRevision takes a drawing id and an int revNumber. lastDrawingRevisionNumber
        /// returns an int of the same kind for a drawing.
        /// </summary>
        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern void deleteDrawingRevision(long drId, int revNumber);

        [DllImport("Core.dll", CharSet = CharSet.Unicode)]
        public static extern int lastDrawingRevisionNumber(long drId);

        /// <summary>
        /// exePath, appDataPath and documentPath run WrapperInterface's result through
        /// Define.wsFromStr before Define.PWS. The other string getters below hand the result
        /// straight to Define.PWS. The unsafe modifier requires the assembly to be built with
        /// unsafe code allowed.
        /// </summary>
        public unsafe static string exePath() { return Define.PWS(Define.wsFromStr(WrapperInterface.exePath())); }
        public unsafe static string appDataPath() { return Define.PWS(Define.wsFromStr(WrapperInterface.appDataPath())); }
        public unsafe static string documentPath() { return Define.PWS(Define.wsFromStr(WrapperInterface.documentPath())); }
        /// <summary>
        /// documentEnv and multiUserToken return whatever text Define.PWS produces from the
        /// WrapperInterface value.
        /// </summary>
        public unsafe static string documentEnv() { return Define.PWS(WrapperInterface.documentEnv()); }
        public unsafe static string multiUserToken() { return Define.PWS(WrapperInterface.multiUserToken()); }
        /// <summary>
        /// slot is forwarded unchanged with no range check here, and the result is converted by
        /// Define.PWS.
        /// </summary>
        public unsafe static string controller(int slot) { return Define.PWS(WrapperInterface.controller(slot)); }
        public unsafe static string getPickObjFilterCfg() { return Define.PWS(WrapperInterface.getPickObjFilterCfg()); }
        public unsafe static string getDrPickFilter() { return Define.PWS(WrapperInterface.getDrPickFilter()); }
        public unsafe static string projBaseDir() { return Define.PWS(WrapperInterface.projBaseDir()); }
        /// <summary>
        /// The rotate move takes two points as six doubles plus an axis and an angle. Unlike the
        /// line-stride move above, it reaches the native side through WrapperInterface rather than
        /// a DllImport.
        /// </summary>
        public static IxmeNia.STC.Define.MoveResult moveFocusedViewsPlaneByRotateInWorkSpace(double x0, double y0, double z0, double x1, double y1, double z1, IxmeNia.STC.Define.SpaceAxis axis, double angl) { return WrapperInterface.moveFocusedViewsPlaneByRotateInWorkSpace(x0, y0, z0, x1, y1, z1, axis, angl); }
        /// <summary>
        /// bUsrModify is turned into a byte before the call, 1 for true and 0 for false.
        /// WrapperInterface therefore receives one byte instead of the 4-byte BOOL the imported
        /// move calls get.
        /// </summary>
        public static IxmeNia.STC.Define.MoveResult moveCurObjsByRotateInWorkSpace(double x0, double y0, double z0, double x1, double y1, double z1, IxmeNia.STC.Define.SpaceAxis axis, double angl, [MarshalAs(UnmanagedType.U1)] bool bUsrModify) { return WrapperInterface.moveCurObjsByRotateInWorkSpace(x0, y0, z0, x1, y1, z1, axis, angl, bUsrModify ? (byte)(1) : (byte)(0)); }
        public unsafe static string compEditCfgName() { return Define.PWS(WrapperInterface.compEditCfgName()); }
        public unsafe static string compEditCfgPath() { return Define.PWS(WrapperInterface.compEditCfgPath()); }
        public unsafe static string compEditCfgOrgPath() { return Define.PWS(WrapperInterface.compEditCfgOrgPath()); }
        /// <summary>
        /// clearCompEditVars is marked unsafe like the string getters even though it only forwards
        /// and returns nothing.
        /// </summary>
        public unsafe static void clearCompEditVars() { WrapperInterface.clearCompEditVars(); }
        /// <summary>
        /// Every method from here on forwards to the WrapperInterface method of the same name and
        /// returns its result as is. No null, range or empty-array checks are added.
        /// </summary>
        public static long createObject(long sceneId, IxmeNia.STC.Define.ObjectType type, IxmeNia.Util.DObject args) { return WrapperInterface.createObject(sceneId, type, args); }
        public static long[] sceneObjIds(long sceneId) { return WrapperInterface.sceneObjIds(sceneId); }
        /// <summary>
        /// This overload adds an ObjectType filter. The one above takes only the scene id.
        /// </summary>
        public static long[] sceneObjIds(long sceneId, IxmeNia.STC.Define.ObjectType type) { return WrapperInterface.sceneObjIds(sceneId, type); }
        public static long[] curObjIds(long sceneId) { return WrapperInterface.curObjIds(sceneId); }
        /// <summary>
        /// Array-taking forwarders pass only the array with no separate count, unlike the imports
        /// above that need ids plus nIds.
        /// </summary>
        public static bool deleteObjs(long[] ids) { return WrapperInterface.deleteObjs(ids); }
        /// <summary>
        /// The six trailing bools are positional, so reordering them compiles silently. copyCurObjs
        /// below takes the same list minus ids. Both return a Dictionary&lt;long, long&gt; built by
        /// WrapperInterface.
        /// </summary>
        public static System.Collections.Generic.Dictionary<long, long> copyObjs(long[] ids, IxmeNia.Geometry.Mat43 tf, long[] excludeIds, bool bCloneRefs, bool bRepairRef, bool bOccTest, bool bBoltDistTest, bool bViewClipBoxTest) { return WrapperInterface.copyObjs(ids, tf, excludeIds, bCloneRefs, bRepairRef, bOccTest, bBoltDistTest, bViewClipBoxTest); }
        public static System.Collections.Generic.Dictionary<long, long> copyCurObjs(IxmeNia.Geometry.Mat43 tf, long[] excludeIds, bool bCloneRefs, bool bRepairRef, bool bOccTest, bool bBoltDistTest, bool bViewClipBoxTest) { return WrapperInterface.copyCurObjs(tf, excludeIds, bCloneRefs, bRepairRef, bOccTest, bBoltDistTest, bViewClipBoxTest); }
        /// <summary>
        /// workAxis and setWorkAxis exchange one Mat43 per scene id. objWorkPropsWithCtrlPoints
        /// below takes a Mat43 of the same type.
        /// </summary>
        public static IxmeNia.Geometry.Mat43 workAxis(long sceneId) { return WrapperInterface.workAxis(sceneId); }
        public static void setWorkAxis(long sceneId, IxmeNia.Geometry.Mat43 m) { WrapperInterface.setWorkAxis(sceneId, m); }
        public static long[] objChildIds(long sceneId, long objId) { return WrapperInterface.objChildIds(sceneId, objId); }
        /// <summary>
        /// The four matrix getters share the scene id and object id arguments. They differ only in
        /// which frame WrapperInterface is asked for.
        /// </summary>
        public static IxmeNia.Geometry.Mat43 objMatrixLocal(long sceneId, long objId) { return WrapperInterface.objMatrixLocal(sceneId, objId); }
        public static IxmeNia.Geometry.Mat43 objMatrixObjW(long sceneId, long objId) { return WrapperInterface.objMatrixObjW(sceneId, objId); }
        public static IxmeNia.Geometry.Mat43 objMatrixParent(long sceneId, long objId) { return WrapperInterface.objMatrixParent(sceneId, objId); }
        public static IxmeNia.Geometry.Mat43 objMatrixWorld(long sceneId, long objId) { return WrapperInterface.objMatrixWorld(sceneId, objId); }
        public static IxmeNia.Util.DObject objWorkPropsWithCtrlPoints(long objId, IxmeNia.Geometry.Mat43 workAxis) { return WrapperInterface.objWorkPropsWithCtrlPoints(objId, workAxis); }
        public static IxmeNia.Util.DObject objUserProps(long objId) { return WrapperInterface.objUserProps(objId); }
        public static IxmeNia.Util.DObject partUserProps(long objId) { return WrapperInterface.partUserProps(objId); }
        public static void modifyObjectByPlugin(long objId, IxmeNia.Util.DObject props) { WrapperInterface.modifyObjectByPlugin(objId, props); }
        public static void reassembleScene(long sceneId) { WrapperInterface.reassembleScene(sceneId); }
        /// <summary>
        /// The three component creators take a Guid by value plus a DObject of properties, and each
        /// returns a long.
        /// </summary>
        public static long createCompConnection(Guid compGuid, IxmeNia.Util.DObject props) { return WrapperInterface.createCompConnection(compGuid, props); }
        public static long createCompDetail(Guid compGuid, IxmeNia.Util.DObject props) { return WrapperInterface.createCompDetail(compGuid, props); }
        public static long createCompCustom(Guid compGuid, IxmeNia.Util.DObject props) { return WrapperInterface.createCompCustom(compGuid, props); }
        public static void initCompDetail(long compId, IxmeNia.Util.DObject args) { WrapperInterface.initCompDetail(compId, args); }
        public static void invokeComponentCreated(long compId, IxmeNia.Util.DObject fieldProps) { WrapperInterface.invokeComponentCreated(compId, fieldProps); }
        public static string genCompDefTempChildUsage(long compId, string fnName) { return WrapperInterface.genCompDefTempChildUsage(compId, fnName); }
        /// <summary>
        /// compVar returns object, so callers cast to the type they expect. A cast to the wrong
        /// type throws InvalidCastException.
        /// </summary>
        public static object compVar(long compId, string varName) { return WrapperInterface.compVar(compId, varName); }
        public static IxmeNia.Util.DObject compPrefs() { return WrapperInterface.compPrefs(); }
        /// <summary>
        /// options() returns the whole DObject. The overload with a key returns a single value as
        /// object.
        /// </summary>
        public static IxmeNia.Util.DObject options() { return WrapperInterface.options(); }
        public static object options(string key) { return WrapperInterface.options(key); }
        /// <summary>
        /// Each compCfg getter is a separate call keyed by the same Guid, so reading all of them
        /// costs one call each.
        /// </summary>
        public static string compCfgType(Guid compGuid) { return WrapperInterface.compCfgType(compGuid); }
        public static string compCfgGroup(Guid compGuid) { return WrapperInterface.compCfgGroup(compGuid); }
        public static string compCfgName(Guid compGuid) { return WrapperInterface.compCfgName(compGuid); }
        public static int compCfgNumber(Guid compGuid) { return WrapperInterface.compCfgNumber(compGuid); }
        public static string compCfgKeyword(Guid compGuid) { return WrapperInterface.compCfgKeyword(compGuid); }
        public static string compCfgDesc(Guid compGuid) { return WrapperInterface.compCfgDesc(compGuid); }
        public static string compCfgShortDesc(Guid compGuid) { return WrapperInterface.compCfgShortDesc(compGuid); }
        public static string compCfgPath(Guid compGuid) { return WrapperInterface.compCfgPath(compGuid); }
        public static void setCurCompCfg(Guid compGuid) { WrapperInterface.setCurCompCfg(compGuid); }
        public static IxmeNia.Util.DObject getCommonCfg(string type, string name) { return WrapperInterface.getCommonCfg(type, name); }
        public static IxmeNia.Util.DObject getGlobalCommonCfg(string type, string name) { return WrapperInterface.getGlobalCommonCfg(type, name); }
        /// <summary>
        /// The two bools b1 and b2 are passed positionally to WrapperInterface.
        /// </summary>
        public static void setCommonCfg(string type, string name, IxmeNia.Util.DObject data, bool b1, bool b2) { WrapperInterface.setCommonCfg(type, name, data, b1, b2); }
        public static void setGlobalCommonCfg(string type, string name, IxmeNia.Util.DObject data, bool b1, bool b2) { WrapperInterface.setGlobalCommonCfg(type, name, data, b1, b2); }
        /// <summary>
        /// Both listing calls take a type and one bool b and return a string array.
        /// </summary>
        public static string[] getCommonCfgsByType(string type, bool b) { return WrapperInterface.getCommonCfgsByType(type, b); }
        public static string[] getGlobalCommonCfgsByType(string type, bool b) { return WrapperInterface.getGlobalCommonCfgsByType(type, b); }
        public static void invokeSceneListeners(long sceneId, IxmeNia.STC.Define.Message msg, IxmeNia.Util.DObject args) { WrapperInterface.invokeSceneListeners(sceneId, msg, args); }
        public static bool saveDocumentProxy(string path, IxmeNia.Util.DObject documentProps) { return WrapperInterface.saveDocumentProxy(path, documentProps); }
        /// <summary>
        /// temporality and uiLayer are plain ints forwarded unchanged.
        /// </summary>
        public static void activateControllerPluginProxy(string ctrlName, int temporality, int uiLayer) { WrapperInterface.activateControllerPluginProxy(ctrlName, temporality, uiLayer); }
        /// <summary>
        /// ctrl, alt and shift come first, then b1 and b2, excludeIds, and b3. All are positional,
        /// so reordering compiles silently.
        /// </summary>
        public static long[] ctrlPickObjs(string ctrlName, bool ctrl, bool alt, bool shift, bool b1, bool b2, long[] excludeIds, bool b3) { return WrapperInterface.ctrlPickObjs(ctrlName, ctrl, alt, shift, b1, b2, excludeIds, b3); }
        public static IxmeNia.Geometry.Plane getBoundPlane(long objId, IxmeNia.STC.Define.ObjectSide side) { return WrapperInterface.getBoundPlane(objId, side); }
        public static IxmeNia.Geometry.Plane pickPartPlane(long objId, IxmeNia.Geometry.Vec3 refOrigin, IxmeNia.Geometry.Vec3 refNormal) { return WrapperInterface.pickPartPlane(objId, refOrigin, refNormal); }
        public static IxmeNia.Geometry.Plane pickPartNearPlane(long objId, IxmeNia.Geometry.Vec3 refOrigin, IxmeNia.Geometry.Vec3 refNormal) { return WrapperInterface.pickPartNearPlane(objId, refOrigin, refNormal); }
        public static IxmeNia.Geometry.Plane pickPartFarPlane(long objId, IxmeNia.Geometry.Vec3 refOrigin, IxmeNia.Geometry.Vec3 refNormal) { return WrapperInterface.pickPartFarPlane(objId, refOrigin, refNormal); }
        /// <summary>
        /// Three uint masks are forwarded, and an array of planes comes back instead of a single
        /// one.
        /// </summary>
        public static IxmeNia.Geometry.Plane[] pickPartPlaneBySideFlags(long objId, uint flagsAnd, uint flagsOr, uint flagsNot) { return WrapperInterface.pickPartPlaneBySideFlags(objId, flagsAnd, flagsOr, flagsNot); }
        public static long[] getPartBoltGroups(long objId) { return WrapperInterface.getPartBoltGroups(objId); }
        public static long[] getPartWelds(long objId) { return WrapperInterface.getPartWelds(objId); }
        public static long[] getPartCutters(long objId) { return WrapperInterface.getPartCutters(objId); }
        public static IxmeNia.Geometry.Vec3 getPartCentroid(long objId) { return WrapperInterface.getPartCentroid(objId); }
        public static IxmeNia.Geometry.Plane getCutPlane(long objId) { return WrapperInterface.getCutPlane(objId); }
        public static IxmeNia.Geometry.Plane getCutPlaneW(long objId) { return WrapperInterface.getCutPlaneW(objId); }
        public static void setCutPlane(long objId, IxmeNia.Geometry.Plane pl) { WrapperInterface.setCutPlane(objId, pl); }
        public static void setCutPlaneW(long objId, IxmeNia.Geometry.Plane pl) { WrapperInterface.setCutPlaneW(objId, pl); }
        /// <summary>
        /// newIds is whatever WrapperInterface writes to its out parameter. The bool result comes
        /// back alongside it.
        /// </summary>
        public static bool splitBoltsByDepthProbe(long objId, out long[] newIds) { return WrapperInterface.splitBoltsByDepthProbe(objId, out newIds); }
        /// <summary>
        /// Each profile dimension is a separate call keyed by the profile name and returning a
        /// double. queryProfileProps below returns one DObject per name instead.
        /// </summary>
        public static double getProfileShapeX(string profileName) { return WrapperInterface.getProfileShapeX(profileName); }
        public static double getProfileShapeY(string profileName) { return WrapperInterface.getProfileShapeY(profileName); }
        public static double getProfileShapeTop(string profileName) { return WrapperInterface.getProfileShapeTop(profileName); }
        public static double getProfileShapeRight(string profileName) { return WrapperInterface.getProfileShapeRight(profileName); }
        public static double getProfileShapeWidth(string profileName) { return WrapperInterface.getProfileShapeWidth(profileName); }
        public static double getProfileShapeHeight(string profileName) { return WrapperInterface.getProfileShapeHeight(profileName); }
        public static double getProfileFlangeWidth1(string profileName) { return WrapperInterface.getProfileFlangeWidth1(profileName); }
        public static double getProfileFlangeWidth2(string profileName) { return WrapperInterface.getProfileFlangeWidth2(profileName); }
        public static double getProfileFlangeThickness1(string profileName) { return WrapperInterface.getProfileFlangeThickness1(profileName); }
        public static double getProfileFlangeThickness2(string profileName) { return WrapperInterface.getProfileFlangeThickness2(profileName); }
        public static double getProfileWebThickness(string profileName) { return WrapperInterface.getProfileWebThickness(profileName); }
        public static double getProfileHeightHead(string profileName) { return WrapperInterface.getProfileHeightHead(profileName); }
        public static double getProfileHeightTail(string profileName) { return WrapperInterface.getProfileHeightTail(profileName); }
        public static double getProfileRoundingRadius1(string profileName) { return WrapperInterface.getProfileRoundingRadius1(profileName); }
        public static double getProfileRoundingRadius2(string profileName) { return WrapperInterface.getProfileRoundingRadius2(profileName); }
        public static double getProfileFlangeSlopeRatio1(string profileName) { return WrapperInterface.getProfileFlangeSlopeRatio1(profileName); }
        public static double getProfileFlangeSlopeRatio2(string profileName) { return WrapperInterface.getProfileFlangeSlopeRatio2(profileName); }
        public static string profileKey(string name) { return WrapperInterface.profileKey(name); }
        public static string profileType(string name) { return WrapperInterface.profileType(name); }
        public static IxmeNia.Util.DObject queryProfileProps(string name) { return WrapperInterface.queryProfileProps(name); }
        public static string[] queryProfilePropsLayout(string type, string subType) { return WrapperInterface.queryProfilePropsLayout(type, subType); }
        public static object materialProp(string mtrl, string key) { return WrapperInterface.materialProp(mtrl, key); }
        public static string[] queryMaterialBaseInfos() { return WrapperInterface.queryMaterialBaseInfos(); }
        /// <summary>
        /// queryBoltLengthsByAssembly takes a size as well as the assembly string. A size value
        /// taken from queryBoltSizesByAssembly has the matching double type.
        /// </summary>
        public static double[] queryBoltSizesByAssembly(string ass) { return WrapperInterface.queryBoltSizesByAssembly(ass); }
        public static string[] queryBoltAssemblies() { return WrapperInterface.queryBoltAssemblies(); }
        public static double[] queryBoltLengthsByAssembly(string ass, double size) { return WrapperInterface.queryBoltLengthsByAssembly(ass, size); }
        /// <summary>
        /// getClassColor and findSimilarClass exchange uint colors and int levels, the same uint
        /// form saveClassColors above takes.
        /// </summary>
        public static uint getClassColor(int level) { return WrapperInterface.getClassColor(level); }
        public static int findSimilarClass(uint color) { return WrapperInterface.findSimilarClass(color); }
        /// <summary>
        /// The drawing text getters each take a drawing id and return a string, one call per field.
        /// </summary>
        public static string getDrawingMark(long drId) { return WrapperInterface.getDrawingMark(drId); }
        public static string getDrawingNumber(long drId) { return WrapperInterface.getDrawingNumber(drId); }
        public static string getDrawingName(long drId) { return WrapperInterface.getDrawingName(drId); }
        public static string getDrawingTitle1(long drId) { return WrapperInterface.getDrawingTitle1(drId); }
        public static string getDrawingTitle2(long drId) { return WrapperInterface.getDrawingTitle2(drId); }
        public static string getDrawingTitle3(long drId) { return WrapperInterface.getDrawingTitle3(drId); }
        public static IxmeNia.Geometry.Vec2 getDrawingSize(long drId) { return WrapperInterface.getDrawingSize(drId); }
        /// <summary>
        /// Both drawing exports take a drawing id, a target path and a DObject of settings, and
        /// report through a bool.
        /// </summary>
        public static bool exportPDFDrawing(long drId, string path, IxmeNia.Util.DObject settings) { return WrapperInterface.exportPDFDrawing(drId, path, settings); }
        public static bool exportCADDrawing(long drId, string path, IxmeNia.Util.DObject settings) { return WrapperInterface.exportCADDrawing(drId, path, settings); }
        /// <summary>
        /// exportIFCObjects takes an id array with no count and exportIFCScene takes a scene id.
        /// Both also take settings and an opt string.
        /// </summary>
        public static bool exportIFCObjects(long[] ids, string path, IxmeNia.Util.DObject settings, string opt) { return WrapperInterface.exportIFCObjects(ids, path, settings, opt); }
        public static bool exportIFCScene(long sceneId, string path, IxmeNia.Util.DObject settings, string opt) { return WrapperInterface.exportIFCScene(sceneId, path, settings, opt); }
    }
}
