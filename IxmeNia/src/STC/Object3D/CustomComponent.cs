/*
 * Component whose shared settings are only the comp_replace flag and the lock flag, which
 * CommonProps packs into and unpacks from a DObject. It also reads a list of target object ids.
 * Setters stage values in m_tmpProps until Flush sends them.
 */
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;

namespace IxmeNia.STC.Object3D
{
    /// <summary>
    /// 自定义组件
    /// </summary>
    public class CustomComponent : ComponentBase
    {
        /// <summary>
        /// 构建自定义组件
        /// </summary>
        /// <param name="_scene"></param>
        /// <param name="_id"></param>
        public CustomComponent(Scene _scene, long _id) : base(_scene, _id) { }

        /// <summary>
        /// 组件属性
        /// </summary>
        public override DObject CommonProps
        {
            get
            {
                // Staged changes are sent to the native object before the settings are read back.
                Flush();

                DObject _props = new DObject();
                _props.Add("comp_replace", this.CompReplace);
                _props.Add("comp_lock", this.Locked);
               
                return _props;
            }
            set
            {
                // Null is ignored and other keys are skipped, so only "comp_replace" and
                // "comp_lock" take effect.
                if (value == null) return;
                foreach (var prop in value)
                {
                    switch (prop.Key)
                    {
                        case "comp_replace":
                            this.CompReplace = Utils.ToBool(prop.Value, false);
                            break;
                        case "comp_lock":
                            // Locked stages a "lock" key rather than the obj_flags bit its getter
                            // reads.
                            this.Locked = Utils.ToBool(prop.Value, false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 体素化替换
        /// </summary>
        public bool CompReplace
        {
            get { return _getPropBool("comp_replace", false, true); }
            set { this.m_tmpProps["comp_replace"] = value; }
        }

        /// <summary>
        /// 目标对象
        /// </summary>
        public long[] TargetIds
        {
            get 
            {
                // An empty array is passed as the default for a missing "targets" key.
                long[] _ids = new long[0];
                return _getPropLongArr("targets", _ids, true);
            }
        }

        /// <summary>
        /// 刷新数据结构
        /// </summary>
        /// <returns></returns>
        protected override bool _sync()
        {
            // Only the base reload runs; this class has no cached lookups to invalidate.
            if (!base._sync()) return false;

            return true;
        }
    }
}
