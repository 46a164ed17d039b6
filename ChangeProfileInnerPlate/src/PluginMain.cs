/*
 * Plugin entry point for a variable-section inner plate detail in the host CAD system. It supplies
 * fixed identity values and runs the whole build when an instance runs. For that build it loads
 * stored and default parameters, checks the geometry through ComponentInstanceContext, then runs
 * the part, hole and stud handlers in that order. It also opens a single shared properties form
 * and passes it the main beam's profile name.
 */
namespace ChangeProfileInnerPlate
{
    using IxmeNia.STC.Object3D;
    using IxmeNia.STC.Plugins;
    using IxmeNia.UI.Component;
    using IxmeNia.Util;

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;

    using IxmeNia.Geometry;

    /// <summary>
    /// The overrides below return fixed values, and the name, description and images are constants
    /// or null.
    /// </summary>
    public class PluginMain : DetailCompPlugin
    {
        // 必留接口：变量
        #region 必留接口 - 变量
        /// <summary>
        /// 插件GUID，必须重写：
        /// 方法：新建GUID（见：C#说明 - 12.控件的生成规则）
        /// </summary>
        public override Guid Guid
        {
            get { return new Guid("DA2537D059B538669C5D4999F6F202F6"); }
        }

        /// <summary>
        /// 插件名称，必须重写，与产生类名一致：
        /// 扩展命名空间后，格式 - 工艺名称.类名
        /// </summary>
        public override string CompName
        {
            get { return "变截面内隔板"; }
        }

        /// <summary>
        /// 插件分组：
        /// 依分类目录名称，结构、细部、非结必须分开
        /// </summary>
        public override string CompGroup
        {
            get { return "细部"; }
        }

        /// <summary>
        /// 插件编码：结构：7xxx，细部：10xxx，非结：14xxx
        /// </summary>
        public override int CompNumber
        {
            get { return 1007; }
        }

        /// <summary>
        /// 插件描述
        /// </summary>
        public override string CompDescription
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// 插件简短帮助说明
        /// </summary>
        public override string CompShortDescription
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Always reports true.
        /// </summary>
        public override bool StandAlone
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 构件缩略图
        /// </summary>
        public override System.Drawing.Image Thumbnail
        {
            get { return null; }
        }

        /// <summary>
        /// 按钮图片，显示在CAD界面的工具按钮上
        /// </summary>
        public override System.Drawing.Image ButtonImage
        {
            get { return null; }
        }

        /// <summary>
        /// 按钮图片，选择工具按钮时显示
        /// </summary>
        public override System.Drawing.Image SelectedButtonImage
        {
            get { return null; }
        }

        #endregion

        // 界面控件：变量
        #region 界面控件 - 变量
        private Form_PluginMain m_propsForm;
        #endregion

        /// <summary>
        /// 在加载构件时调用，插件名和id只是作为加载的信息提供，而目标构件实例不会被清除；
        /// 如果需要清除加载的构件实例，请调用：this.OnDelete()；
        /// </summary>
        /// <returns> 返回：执行是否成功；</returns>
        public override bool OnInstanceRun(ComponentBase compInst, long defaultId)
        {
            // Only DetailComponent instances are handled; anything else fails at once.
            if (compInst == null || !(compInst is DetailComponent))
            {
                return false;
            }
            // Values saved on the instance are used when present. If there are none, an empty
            // object is used, so the defaults fill every key.
            DObject globalValues = compInst.UIProps;
            if(globalValues == null)
            {
                globalValues = new DObject();
            }
            ParamsHandler paramsHandler = new ParamsHandler();
            paramsHandler.ParamValues = globalValues;
            // The returned object is not kept here, because InitializeDefaultValues also stores
            // the completed defaults inside paramsHandler.
            paramsHandler.InitializeDefaultValues(GetDefaultsData(defaultId));

            // If the geometry checks fail, nothing is built and the run reports failure.
            ComponentInstanceContext context = ComponentInstanceContext.CreateInstance(compInst as DetailComponent);
            if(context == null)
            {
                return false;
            }

            // The form is updated only if one of the Show methods has already created it.
            if(m_propsForm != null)
            {
                m_propsForm.UpdateControlProps(GetPartProFileName(compInst as DetailComponent));
            }

            // The part step must succeed before holes and studs are added. The hole and shear
            // results are not checked, so once the part step passes the run returns true.
            PartHandler partHandler = new PartHandler(context, paramsHandler);
            if(!partHandler.Execute())
            {
                return false;
            }
            HoleHandler holeHandler = new HoleHandler(context, paramsHandler);
            holeHandler.Execute();

            ShearHandler shearHandler = new ShearHandler(context, paramsHandler);
            shearHandler.Execute();

            return true;
        }

        /// <summary>
        /// Returns string.Empty when comp is null or its main part is not a Beam, so callers always
        /// get a non-null profile name.
        /// </summary>
        private string GetPartProFileName(DetailComponent comp)
        {
            if(comp == null)
            {
                return string.Empty;
            }
            Beam mainPart = comp.Main as Beam;
            if(mainPart == null)
            {
                return string.Empty;
            }
            return mainPart.ProfileName;
        }

        /// <summary>
        /// 打开插件属性界面：
        /// 参数窗体所有者传入定义扩展参数窗体时使用
        /// </summary>
        /// <param name="ownerForm"> 参数窗体所有者 </param>
        /// <returns> 返回：执行是否成功； </returns>
        public override bool OnShowPluginPropsForm(Form ownerForm)
        {
            // The form is created once and then reused. Its owner is set only on creation, so a
            // later call with another ownerForm keeps the first owner.
            if(m_propsForm == null)
            {
                m_propsForm = new Form_PluginMain(this);
                m_propsForm.Owner = ownerForm;
            }

            m_propsForm.ShowPluginProps();
            return true;
        }

        /// <summary>
        /// 打开实例属性界面：
        /// 传入定义使用
        /// </summary>
        /// <param name="instObj"> 指定参数界面显示的目标构件 </param>
        /// <param name="ownerForm"> 参数窗体所有者 </param>
        /// <returns> 返回：执行是否成功； </returns>
        public override bool OnShowInstancePropsForm(ComponentBase instObj, long defId, Form ownerForm)
        {
            if (instObj == null)
            {
                return false;
            }
            if (m_propsForm == null)
            {
                m_propsForm = new Form_PluginMain(this);
                m_propsForm.Owner = ownerForm;
            }

            // This handler is not given the instance's values; it only produces the completed
            // default set that the form shows next to the instance.
            ParamsHandler handler = new ParamsHandler();
            DObject defaults = handler.InitializeDefaultValues(GetDefaultsData(defId));
            m_propsForm.ShowInstanceProps(instObj, defaults);
            // The profile name is applied after ShowInstanceProps, for the instance just shown;
            // instObj is not checked to be a DetailComponent here.
            m_propsForm.UpdateControlProps(GetPartProFileName(instObj as DetailComponent));
            return true;
        }
    }
}
