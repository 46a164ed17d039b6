/* Stand-in for the CAD's engine (Core.dll), built as libCore.so beside the assemblies. It exports
 * the entry points the SDK's DllImports reach; each forwards to the function pointer that
 * IFWrapper.WrapperInterface.Start() registers, so both halves share one model.
 * Strings are UTF-16 pointers (CharSet.Unicode), bools 4-byte ints, enums their integer type. */
#include <string.h>

typedef long long L;
typedef const void *S;

/* R(ret, name, params, args) returns a value, V(name, params, args) does not. */
#define ENTRIES \
    R(int, addSubsToPreBuilt, (L a, const L *b, int n), (a, b, n)) \
    V(beginRvtQueue, (L a), (a)) \
    V(endRvtQueue, (L a), (a)) \
    V(ctrlBeginSnap, (S a, int b), (a, b)) \
    V(ctrlSetCursor, (S a, int b), (a, b)) \
    V(ctrlSetSelMode, (S a, int b), (a, b)) \
    V(ctrlSetTip, (S a, S b), (a, b)) \
    V(ctrlSetTmpPickAndFlag, (S a, unsigned b), (a, b)) \
    V(ctrlSetTmpPickOrFlag, (S a, unsigned b), (a, b)) \
    V(ctrlSetTmpPickMode, (S a, int b), (a, b)) \
    V(deactivateController, (S a), (a)) \
    V(quitController, (S a), (a)) \
    R(int, deleteCommonCfg, (S a, S b, int c), (a, b, c)) \
    R(int, deleteGlobalCommonCfg, (S a, S b, int c), (a, b, c)) \
    R(L, focusedScene, (void), ()) \
    R(L, focusedViewId, (void), ()) \
    R(L, getCompTempChildByUsage, (L a, S b), (a, b)) \
    R(int, getDrawingType, (L a), (a)) \
    R(double, getPartGrossWeight, (L a), (a)) \
    R(double, getPartLength, (L a), (a)) \
    R(double, getPartNetWeight, (L a), (a)) \
    R(double, getPartSurfaceArea, (L a), (a)) \
    R(double, getPartVolume, (L a), (a)) \
    R(int, initPartPrebuilt, (L a), (a)) \
    R(int, refineCutPlane, (L a), (a)) \
    R(int, refreshCompNow, (L a), (a)) \
    R(int, objDisposed, (L a, L b), (a, b)) \
    R(L, objModifyCounter, (L a, L b), (a, b)) \
    R(L, objScene, (L a), (a)) \
    R(short, objType, (L a, L b), (a, b)) \
    R(int, phaseId2No, (int a), (a)) \
    R(int, phaseNo2Id, (int a), (a)) \
    R(L, sceneRvtId, (L a), (a)) \
    V(setObjToPreBuiltMain, (L a), (a)) \
    V(tempShowInDepthVisViews, (L a, int b, L c), (a, b, c)) \
    R(int, useCompTempChild, (L a, L b, S c), (a, b, c)) \
    V(setSceneCurs, (const L *a, int n), (a, n))

#define R(ret, name, params, args) static ret (*p_##name) params; ret name params { return p_##name args; }
#define V(name, params, args) static void (*p_##name) params; void name params { p_##name args; }
ENTRIES
#undef R
#undef V

#define R(ret, name, params, args) { #name, (void **)&p_##name },
#define V(name, params, args) { #name, (void **)&p_##name },
static const struct { const char *name; void **fn; } table[] = { ENTRIES };

void core_register(const char *name, void *fn)
{
    for (unsigned i = 0; i < sizeof table / sizeof table[0]; i++)
        if (strcmp(table[i].name, name) == 0) *table[i].fn = fn;
}
