/*
 * Base for interactive controllers that drive a native controller identified by a name string:
 * subclasses pass that name to the protected constructor, override the virtual mouse and snap
 * hooks, and use the helpers to start snapping or picking, set tips and cursors, and read picked
 * objects. A static field holds the one active controller, which ActivateController sets or
 * clears.
 */
using System.Windows.Forms;
using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC
{
    public class Controller
    {
        private static Controller m_activeCtrl;
        private string m_nativeCtrlName = "";

        protected Controller(string nativeCtrlName)
        {
            m_nativeCtrlName = nativeCtrlName;
        }

        /// <summary>
        /// Layer handed to the native proxy when this controller is activated; subclasses override
        /// it to activate on another layer.
        /// </summary>
        public virtual int ControllerLayer { get { return (int)Define.ControllerUILayer.UIForPluginOpr; } }

        public virtual void OnActive(DObject paras) { }
        public virtual void OnDeactive() { }

        public virtual void OnPushed() { }
        public virtual void OnPoped() { }

        public virtual bool IsObjectFocused(long id) { return false; }

        public virtual void OnMouseDown(MouseButtons button, int x, int y, bool ctrl, bool alt, bool shift) { }
        public virtual void OnMouseMove(MouseButtons button, int x, int y, bool ctrl, bool alt, bool shift) { }
        public virtual void OnMouseUp(MouseButtons button, int x, int y, bool ctrl, bool alt, bool shift) { }
        public virtual void OnMouseClick(MouseButtons button, int x, int y, bool ctrl, bool alt, bool shift) { }
        public virtual void OnMouseDoubleClick(MouseButtons button, int x, int y, bool ctrl, bool alt, bool shift) { }

        public virtual void OnSnapPoint(Vec3 pt) { }
        public virtual void OnSnapLine(Vec3 pt0, Vec3 pt1) { }
        public virtual void OnSnapRevert() { }
        public virtual void OnSnapComplete() { }

        public void BeginSnapPoint()
        {
            IFWrapper.Native.ctrlBeginSnap(m_nativeCtrlName, Define.SnapTarget.Point);
        }

        public void BeginPick(uint objTypesAND, uint objTypesOR, uint objTypesNOT)
        {
            IFWrapper.Native.ctrlSetSelMode(m_nativeCtrlName, Define.SelectorMode.Single);
            // An AND mask of 0 becomes -1, that is, all bits set, so every type passes; the NOT
            // bits are then cleared. Example: AND 0 and NOT 0x4 give 0xFFFFFFFB; AND 0x3 and NOT
            // 0x1 give 0x2.
            IFWrapper.Native.ctrlSetTmpPickAndFlag(m_nativeCtrlName, (uint)(objTypesAND > 0 ? (int)objTypesAND : -1) & ~objTypesNOT);
            IFWrapper.Native.ctrlSetTmpPickOrFlag(m_nativeCtrlName, objTypesOR);
        }

        public void SetPickMode(Define.PickMode mode)
        {
            IFWrapper.Native.ctrlSetTmpPickMode(m_nativeCtrlName, mode);
        }

        public long[] GetPickedObjects(bool ctrl, bool alt, bool shift)
        {
            // Passes the modifier keys together with fixed flags and an empty id array, and
            // returns the native result as is.
            return IFWrapper.Native.ctrlPickObjs(m_nativeCtrlName, ctrl, alt, shift, true, true, new long[] { }, true);
        }

        public void SetTip(string tip)
        {
            IFWrapper.Native.ctrlSetTip(m_nativeCtrlName, tip);
        }

        public void SetCursor(Define.MouseCursor cursor)
        {
            IFWrapper.Native.ctrlSetCursor(m_nativeCtrlName, cursor);
        }

        /// <summary>
        /// Quit leaves ActiveController unchanged.
        /// </summary>
        public virtual void Quit() { IFWrapper.Native.quitController(m_nativeCtrlName); }

        /// <summary>
        /// Null deactivates the current controller only if one is active. A non-null controller
        /// becomes the active one and is activated with the time-limited temporality and its own
        /// ControllerLayer; no deactivate call is made for the controller it replaces.
        /// </summary>
        public static void ActivateController(Controller ctrl)
        {
            if (ctrl == null)
            {
                if (m_activeCtrl != null)
                {
                    IFWrapper.Native.deactivateController(m_activeCtrl.m_nativeCtrlName);
                    m_activeCtrl = null;
                }
            }
            else
            {
                m_activeCtrl = ctrl;
                IFWrapper.Native.activateControllerPluginProxy(ctrl.m_nativeCtrlName
                    , (int)Define.ControllerTemporality.ControllerTimeLimit
                    , ctrl.ControllerLayer);
            }
        }

        public static Controller ActiveController { get { return m_activeCtrl; } }
    }
}
