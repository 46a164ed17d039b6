using IxmeNia.Geometry;
using IxmeNia.STC.Proxy.Object3D;
using System;
using System.Collections.Generic;
using static IxmeNia.STC.Define;

namespace IxmeNia.STC.Proxy.Object3D
{
    /// <summary>
    /// 构件属性代理
    /// </summary>
    public interface PartProxyBase : CutterProxy, TFObjectProxy, INumberableProxy
    {
        #region Properties

        /// <summary>
        /// 构件名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 构件截面名称
        /// </summary>
        string ProfileName { get; set; }

        /// <summary>
        /// 材质
        /// </summary>
        string Material { get; set; }

        /// <summary>
        /// 表面处理
        /// </summary>
        string Finish { get; set; }

        /// <summary>
        /// 零件材料类别
        /// </summary>
        int Class { get; set; }

        /// <summary>
        /// 部件流水号字头
        /// </summary>
        string PrebuiltNumberPrefix { get; set; }

        /// <summary>
        /// 部件流水号起始
        /// </summary>
        int PrebuiltNumberStart { get; set; }

        /// <summary>
        /// 部件流水号后缀
        /// </summary>
        string PrebuiltNumberPostfix { get; set; }

        /// <summary>
        /// 部件流水号是否手动编号
        /// </summary>
        bool IsPrebuiltManualNumber { get; set; }

        /// <summary>
        /// 构件参数集
        /// </summary>
        PartUserAttributesProxy UserAttributes { get; }

        #endregion Properties

    }

    /// <summary>
    /// Parts get these members through PartProxyBase, so a part carries two numbering sets: these
    /// part-type number fields and the separate PrebuiltNumber* fields on PartProxyBase. Changing a
    /// member here changes the contract of every part proxy.
    /// </summary>
    public interface INumberableProxy
    {
        /// <summary>
        /// 编号
        /// </summary>
        string Number { get; set; }

        /// <summary>
        /// 编号（零件型）字头
        /// </summary>
        string NumberPrefix { get; set; }

        /// <summary>
        /// 编号（零件型）起始
        /// </summary>
        int NumberStart { get; set; }

        /// <summary>
        /// 编号（零件型）后缀
        /// </summary>
        string NumberPostfix { get; set; }

        /// <summary>
        /// 是否手动编号
        /// </summary>
        bool IsManualNumber { get; set; }
    }

    /// <summary>
    /// 构件参数集代理
    /// </summary>
    public interface PartUserAttributesProxy
    {
        #region Properties

        /// <summary>
        /// 备注
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// 简要备注
        /// </summary>
        string ShortComment { get; set; }

        /// <summary>
        /// 成品批准记录
        /// </summary>
        string PrepareMark { get; set; }

        /// <summary>
        /// 成品合并批准记录
        /// </summary>
        string PrepareMarkAssembly { get; set; }

        /// <summary>
        /// 缩短
        /// </summary>
        double Shorten { get; set; }

        /// <summary>
        /// 起拱
        /// </summary>
        string Camber { get; set; }

        /// <summary>
        /// 制造单位
        /// </summary>
        string MakerName { get; set; }

        /// <summary>
        /// 自定义属性1
        /// </summary>
        string UserProp1 { get; set; }

        /// <summary>
        /// 自定义属性2
        /// </summary>
        string UserProp2 { get; set; }

        /// <summary>
        /// 自定义属性3
        /// </summary>
        string UserProp3 { get; set; }

        /// <summary>
        /// 自定义属性4
        /// </summary>
        string UserProp4 { get; set; }

        /// <summary>
        /// 用户状态
        /// </summary>
        string UserState { get; set; }

        /// <summary>
        /// 零件图视图方向
        /// </summary>
        ObjectSide DrawingMainViewSide { get; set; }

        /// <summary>
        /// 顶面
        /// </summary>
        ObjectSide TopSide { get; set; }

        #region The Product Information

        /// <summary>
        /// 产品图号或通用图号
        /// </summary>
        string ProductNumber { get; set; }

        /// <summary>
        /// 产品描述
        /// </summary>
        string ProductDescription { get; set; }

        /// <summary>
        /// 产品重量
        /// </summary>
        double ProductWeight { get; set; }

        /// <summary>
        /// 产品生产厂名
        /// </summary>
        string ProductCompany { get; set; }

        /// <summary>
        /// 审核人
        /// </summary>
        string CheckedBy { get; set; }

        #endregion The Product Information

        #region Design System

        /// <summary>
        /// 设计备注
        /// </summary>
        string DesignComment { get; set; }

        /// <summary>
        /// 指派给
        /// </summary>
        string DesignAssignedTo { get; set; }

        /// <summary>
        /// 零件图代码
        /// </summary>
        string DesignCode { get; set; }

        /// <summary>
        /// 零件图状态
        /// </summary>
        int DesignStatus { get; set; }

        #endregion Design System
        #endregion Properties

    }

    /// <summary>
    /// 板件属性代理
    /// </summary>
    public interface PlateProxy : PartProxyBase
    {
        #region Properties

        /// <summary>
        /// 平面偏移边
        /// </summary>
        ObjectSide OffsetSide { get; set; }

        /// <summary>
        /// 平面偏移值
        /// </summary>
        double Offset { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// 型钢属性代理
    /// </summary>
    public interface PolyBeamProxy : PartProxyBase
    {
        #region Properties

        /// <summary>
        /// 旋转角度
        /// </summary>
        double Rotation { get; set; }

        /// <summary>
        /// 旋转参考面在横截面上的方位
        /// </summary>
        ObjectSide RotationSide { get; set; }

        /// <summary>
        /// 平面偏移
        /// </summary>
        double HorizonOffset { get; set; }

        /// <summary>
        /// 垂直偏移
        /// </summary>
        double VerticalOffset { get; set; }

        /// <summary>
        /// 平面偏移参考面在横截面上的方位
        /// </summary>
        ObjectSide HorizonOffsetSide { get; set; }

        /// <summary>
        /// 垂直偏移参考面在横截面上的方位
        /// </summary>
        ObjectSide VerticalOffsetSide { get; set; }

        /// <summary>
        /// 头部变形量
        /// </summary>
        double HeadDeform { get; set; }

        /// <summary>
        /// 尾部变形量
        /// </summary>
        double TailDeform { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// 螺栓群属性代理
    /// </summary>
    public interface BoltGroupProxy : TFObjectProxy
    {
        #region Properties

        /// <summary>
        /// 构件参数集
        /// </summary>
        BoltGroupUserAttributesProxy UserAttributes { get;  }

        /// <summary>
        /// 主构件
        /// </summary>
        PartProxyBase Main { get; set; }

        /// <summary>
        /// 次构件
        /// </summary>
        List<PartProxyBase> Subs { get; }

        /// <summary>
        /// 螺栓列表
        /// </summary>
        List<BoltProxy> Bolts { get; }

        /// <summary>
        /// 螺栓世界坐标位置
        /// </summary>
        List<Vec3> BoltWorldPositions { get; }

        /// <summary>
        /// 螺栓标准
        /// </summary>
        string BoltStandard { get; set; }

        /// <summary>
        /// 螺栓直径
        /// </summary>
        double BoltSize { get; set; }

        /// <summary>
        /// 栓杆长度
        /// </summary>
        double StudLength { get; set; }

        /// <summary>
        /// 制造方式
        /// </summary>
        PartMadeType MadeType { get; set; }

        /// <summary>
        /// 细部构造连接方式
        /// </summary>
        DetailConnectType DetailConnectType { get; set; }

        /// <summary>
        /// 螺纹是否在板内
        /// </summary>
        bool ThreadInMtrl { get; set; }

        /// <summary>
        /// 剪切长度
        /// </summary>
        double CutLength { get; set; }

        /// <summary>
        /// 出头长度
        /// </summary>
        double ExtLength { get; set; }

        /// <summary>
        /// 开孔类型
        /// </summary>
        BoltHoleType HoleType { get; set; }

        /// <summary>
        /// 水平孔径
        /// </summary>
        double HoleX { get; set; }

        /// <summary>
        /// 垂直孔径
        /// </summary>
        double HoleY { get; set; }

        /// <summary>
        /// 孔洞旋转方向
        /// </summary>
        BoltRotateSlot RotateSlot { get; set; }

        /// <summary>
        /// 超大孔修改量
        /// </summary>
        double HoleTol { get; set; }

        /// <summary>
        /// 螺栓群形状
        /// </summary>
        BoltGroupShape Shape { get; set; }

        /// <summary>
        /// 忽略的螺栓下标列表
        /// </summary>
        List<int> IgnoreIndices { get; set; }

        /// <summary>
        /// 上垫片启用
        /// </summary>
        bool WasherUpEnable { get; set; }

        /// <summary>
        /// 下垫片0启用
        /// </summary>
        bool WasherDownEnable0 { get; set; }

        /// <summary>
        /// 下垫片1启用
        /// </summary>
        bool WasherDownEnable1 { get; set; }

        /// <summary>
        /// 螺母0启用
        /// </summary>
        bool NutEnable0 { get; set; }

        /// <summary>
        /// 螺母1启用
        /// </summary>
        bool NutEnable1 { get; set; }

        /// <summary>
        /// 超大孔0启用
        /// </summary>
        bool OverSizeHoleEnable0 { get; set; }

        /// <summary>
        /// 超大孔1启用
        /// </summary>
        bool OverSizeHoleEnable1 { get; set; }

        /// <summary>
        /// 超大孔2启用
        /// </summary>
        bool OverSizeHoleEnable2 { get; set; }

        /// <summary>
        /// 超大孔3启用
        /// </summary>
        bool OverSizeHoleEnable3 { get; set; }

        /// <summary>
        /// 超大孔4启用
        /// </summary>
        bool OverSizeHoleEnable4 { get; set; }

        /// <summary>
        /// 阵列X列表
        /// </summary>
        List<double> ArrayStrideX { get; }

        /// <summary>
        /// 阵列Y列表
        /// </summary>
        List<double> ArrayStrideY { get; }

        /// <summary>
        /// 环孔数量
        /// </summary>
        int CircleCount { get; set; }

        /// <summary>
        /// 环孔直径
        /// </summary>
        double CircleDiameter { get; set; }

        /// <summary>
        /// 两排X
        /// </summary>
        List<double> ListX { get;  }

        /// <summary>
        /// 两排Y
        /// </summary>
        List<double> ListY { get;  }

        /// <summary>
        /// X方向放射螺栓数量
        /// </summary>
        int RadialCount { get; set; }

        /// <summary>
        /// 放射螺栓分布直径
        /// </summary>
        double RadialDiameter { get; set; }

        /// <summary>
        /// 放射螺栓角度间隔
        /// </summary>
        double RadialAngleInterval { get; set; }

        /// <summary>
        /// 放射螺栓X间隔列表
        /// </summary>
        List<double> RadialStrideX { get; }

        /// <summary>
        /// 螺栓头端设计偏移量X
        /// </summary>
        double HeadOffsetX { get; set; }

        /// <summary>
        /// 螺栓头端设计偏移量Y
        /// </summary>
        double HeadOffsetY { get; set; }

        /// <summary>
        /// 螺栓头端设计偏移量Z
        /// </summary>
        double HeadOffsetZ { get; set; }

        /// <summary>
        /// 螺栓尾端设计偏移量X
        /// </summary>
        double TailOffsetX { get; set; }

        /// <summary>
        /// 螺栓尾端设计偏移量Y
        /// </summary>
        double TailOffsetY { get; set; }

        /// <summary>
        /// 螺栓尾端设计偏移量Z
        /// </summary>
        double TailOffsetZ { get; set; }

        /// <summary>
        /// 设计旋转角度
        /// </summary>
        double Rotation { get; set; }

        /// <summary>
        /// 设计旋转基准面
        /// </summary>
        ObjectSide RotationSide { get; set; }

        /// <summary>
        /// 设计垂直偏移
        /// </summary>
        double VerticalOffset { get; set; }

        /// <summary>
        /// 设计平面偏移
        /// </summary>
        double DepthOffset { get; set; }

        /// <summary>
        /// 采用GB螺栓规格表进行修正
        /// </summary>
        bool UseChineseStandard { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// 网格属性代理
    /// </summary>
    public interface GridProxy : GridProxyBase, TFObjectProxy
    {
        #region Properties

        /// <summary>
        /// X轴列表
        /// </summary>
        List<double> AxisX { get; }

        /// <summary>
        /// Y轴列表
        /// </summary>
        List<double> AxisY { get; }

        /// <summary>
        /// Z轴列表
        /// </summary>
        List<double> AxisZ { get; }

        /// <summary>
        /// X轴标号列表
        /// </summary>
        List<string> LabelX { get; }

        /// <summary>
        /// Y轴标号列表
        /// </summary>
        List<string> LabelY { get; }

        /// <summary>
        /// Z轴标号列表
        /// </summary>
        List<string> LabelZ { get; }

        /// <summary>
        /// X向延伸长度
        /// </summary>
        double ExtendX { get; set; }

        /// <summary>
        /// Y向延伸长度
        /// </summary>
        double ExtendY { get; set; }

        /// <summary>
        /// Z向延伸长度
        /// </summary>
        double ExtendZ { get; set; }

        /// <summary>
        /// X反向延伸长度
        /// </summary>
        double ExtendNegativeX { get; set; }

        /// <summary>
        /// Y反向延伸长度
        /// </summary>
        double ExtendNegativeY { get; set; }

        /// <summary>
        /// Z反向延伸长度
        /// </summary>
        double ExtendNegativeZ { get; set; }

        /// <summary>
        /// X向偏移
        /// </summary>
        double OffsetX { get; set; }

        /// <summary>
        /// Y向偏移
        /// </summary>
        double OffsetY { get; set; }

        /// <summary>
        /// Z向偏移
        /// </summary>
        double OffsetZ { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// 预拼代理
    /// </summary>
    public interface PreBuiltProxy : TFObjectProxy
    {
        #region Properties

        /// <summary>
        /// 主物体
        /// </summary>
        TFObjectProxy Main { get; set; }

        /// <summary>
        /// 预拼名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// 编号列字头
        /// </summary>
        string NoPrefix { get; set; }

        /// <summary>
        /// 编号列后缀
        /// </summary>
        string NoPostfix { get; set; }

        /// <summary>
        /// 编号列起始值
        /// </summary>
        int NoStart { get; set; }

        /// <summary>
        /// 编号列手动编号
        /// </summary>
        bool NoFix { get; set; }

        #endregion Properties

    }

    /// <summary>
    /// 焊缝代理
    /// </summary>
    public interface WeldProxy : TFObjectProxy
    {
        #region Properties

        /// <summary>
        /// 主构件
        /// </summary>
        TFObjectProxy Main { get; set; }

        /// <summary>
        /// 焊缝构件
        /// </summary>
        TFObjectProxy Sub { get; set; }

        /// <summary>
        /// 焊接模式
        /// </summary>
        WeldMode WeldMode { get; set; }

        /// <summary>
        /// 焊缝字头上方
        /// </summary>
        string PrefixUp { get; set; }

        /// <summary>
        /// 焊缝字头下方
        /// </summary>
        string PrefixDown { get; set; }

        /// <summary>
        /// 焊高上方
        /// </summary>
        double SizeUp { get; set; }

        /// <summary>
        /// 焊高下方
        /// </summary>
        double SizeDown { get; set; }

        /// <summary>
        /// 焊接形式上方
        /// </summary>
        WeldType WeldTypeUp { get; set; }

        /// <summary>
        /// 焊接形式下方
        /// </summary>
        WeldType WeldTypeDown { get; set; }

        /// <summary>
        /// 焊缝轮廓类型上方
        /// </summary>
        WeldContour WeldContourUp { get; set; }

        /// <summary>
        /// 焊缝轮廓类型下方
        /// </summary>
        WeldContour WeldContourDown { get; set; }

        /// <summary>
        /// 外观处理要求上方
        /// </summary>
        WeldFinish WeldFinishUp { get; set; }

        /// <summary>
        /// 外观处理要求下方
        /// </summary>
        WeldFinish WeldFinishDown { get; set; }

        /// <summary>
        /// 节距上方
        /// </summary>
        double PitchUp { get; set; }

        /// <summary>
        /// 节距下方
        /// </summary>
        double PitchDown { get; set; }

        /// <summary>
        /// 坡口角度上方
        /// </summary>
        double GrooveAngleUp { get; set; }

        /// <summary>
        /// 坡口角度下方
        /// </summary>
        double GrooveAngleDown { get; set; }

        /// <summary>
        /// 过渡弧半径上方
        /// </summary>
        double GrooveRadiusUp { get; set; }

        /// <summary>
        /// 过渡弧半径下方
        /// </summary>
        double GrooveRadiusDown { get; set; }

        /// <summary>
        /// 钝边上方
        /// </summary>
        double RootFaceUp { get; set; }

        /// <summary>
        /// 钝边下方
        /// </summary>
        double RootFaceDown { get; set; }

        /// <summary>
        /// 焊缝有效厚度上方
        /// </summary>
        double EffectiveThroatUp { get; set; }

        /// <summary>
        /// 焊缝有效厚度下方
        /// </summary>
        double EffectiveThroatDown { get; set; }

        /// <summary>
        /// 根部间隙上方
        /// </summary>
        double RootGapUp { get; set; }

        /// <summary>
        /// 根部间隙下方
        /// </summary>
        double RootGapDown { get; set; }

        /// <summary>
        /// 焊缝长度上方
        /// </summary>
        double LengthUp { get; set; }

        /// <summary>
        /// 焊缝长度下方
        /// </summary>
        double LengthDown { get; set; }

        /// <summary>
        /// 补充说明
        /// </summary>
        string RefText { get; set; }

        /// <summary>
        /// 断续焊缝
        /// </summary>
        bool StitchWeld { get; set; }

        /// <summary>
        /// 围绕或周围
        /// </summary>
        WeldEdgeAround EdgeOrAround { get; set; }

        /// <summary>
        /// NDT检测
        /// </summary>
        NDTInspecLevel NDT { get; set; }

        /// <summary>
        /// 制造方式
        /// </summary>
        PartMadeType MadeType { get; set; }

        /// <summary>
        /// 细部构造连接方式
        /// </summary>
        DetailConnectType DetailConnectType { get; set; }

        /// <summary>
        /// 焊接位置
        /// </summary>
        SpaceAxis AutoWeldPosition { get; set; }

        /// <summary>
        /// 焊条电极类型
        /// </summary>
        WeldElecClass ElectrodeClass { get; set; }

        /// <summary>
        /// 焊条熔敷强度
        /// </summary>
        double ElectrodeStrength { get; set; }

        /// <summary>
        /// 焊条系数
        /// </summary>
        double ElectrodeCoeff { get; set; }

        /// <summary>
        /// 焊接工艺方法
        /// </summary>
        WeldProcessType ElectrodeProcessType { get; set; }
        #endregion Properties
    }

    /// <summary>
    /// 构件剪切基类
    /// </summary>
    public interface CutterProxy : TFObjectProxy
    {
        /// <summary>
        /// 剪切目标
        /// </summary>
        TFObjectProxy CutTarget { get; set; }
        /// <summary>
        /// 是否切焊缝坡口
        /// </summary>
        bool IsWeldGroove { get; set; }
        /// <summary>
        /// 是否精确剪切
        /// </summary>
        bool ExactCutMode { get; set; }
    }

    /// <summary>
    /// 切平面属性代理
    /// </summary>
    public interface CutPlaneProxy : CutterProxy
    {
        /// <summary>
        /// 切割方式
        /// </summary>
        CutPlaneMode CutMode { get; set; }

        /// <summary>
        /// 切割优先级
        /// </summary>
        int CutOrder { get; set; }

        /// <summary>
        /// 是否自动调整切面法向朝向
        /// </summary>
        bool AutoCutDirection { get; set; }
    }

    /// <summary>
    /// 控制点代理
    /// </summary>
    public interface CtrlPointProxy : ObjectProxyBase
    {
        /// <summary>
        /// 本地坐标
        /// </summary>
        Vec3 LocalPos { get; set; }
        /// <summary>
        /// 世界坐标
        /// </summary>
        Vec3 WorldPos { get; set; }
    }

    /// <summary>
    /// 凿角控制点属性代理
    /// </summary>
    public interface ChamferCtrlPointProxy : CtrlPointProxy
    {
        /// <summary>
        /// 修角形状类型
        /// </summary>
        CornerCutType CutType { get; set; }
        /// <summary>
        /// X轴上的凿角长度
        /// </summary>
        double CutX { get; set; }
        /// <summary>
        /// Y轴上的凿角长度
        /// </summary>
        double CutY { get; set; }
        /// <summary>
        /// 凿角半径
        /// </summary>
        double CutR { get; set; }
        /// <summary>
        /// 凿角分段数
        /// </summary>
        int CutSegs { get; set; }
        /// <summary>
        /// Z轴前凿深
        /// </summary>
        double Dz1 { get; set; }
        /// <summary>
        /// Z轴后凿深
        /// </summary>
        double Dz2 { get; set; }
    }

    /// <summary>
    /// 标高控制点属性代理
    /// </summary>
    public interface ElevationCtrlPointProxy : CtrlPointProxy
    {
        /// <summary>
        /// 标高
        /// </summary>
        int Elevation { get; set; }
    }

    /// <summary>
    /// 三维物体代理
    /// </summary>
    public interface TFObjectProxy : ObjectProxyBase
    {
        #region Properties

        /// <summary>
        /// Guid
        /// </summary>
        Guid Guid { get; set; }

        /// <summary>
        /// 所属阶段
        /// </summary>
        int PhaseNo { get; set; }

        /// <summary>
        /// 局部坐标系矩阵
        /// </summary>
        Mat43 ObjectMatrix { get; set; }

        /// <summary>
        /// 世界坐标系矩阵
        /// </summary>
        Mat43 WorldMatrix { get; set; }

        /// <summary>
        /// 控制点列表
        /// </summary>
        List<CtrlPointProxy> CtrlPoints { get; }

        /// <summary>
        /// 预拼属性
        /// </summary>
        PreBuiltProxy Prebuilt { get; set; }

        #endregion Properties

        #region Functions

        /// <summary>
        /// 创建控制点
        /// </summary>
        /// <returns></returns>
        CtrlPointProxy CreateCtrlPoint();

        #endregion Functions
    }

    /// <summary>
    /// 可操作对象代理基类
    /// </summary>
    public interface ObjectProxyBase
    {
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        long Id { get; }
        /// <summary>
        /// 对象类型
        /// </summary>
        ObjectType Type { get; }
        /// <summary>
        /// 是否锁定
        /// </summary>
        bool Locked { get; set; }

        #endregion Properties

    }
}

namespace IxmeNia.UI
{
    /// <summary>
    /// Contract for an input control bound to one named parameter. It is public, so any control
    /// implementing it outside this assembly also has to follow a signature change.
    /// </summary>
    public interface IParamCtrl
    {
        /// <summary>
        /// Name of the parameter this control reads and writes.
        /// </summary>
        string ParamName { get; set; }

        string ControlCheckName { get; set; }
        /// <summary>
        /// Takes a plain object, so the control itself must check the runtime type of the value it
        /// receives.
        /// </summary>
        void SetParameter(Object value);

        /// <summary>
        /// Returns a plain object, so callers must cast the result to the type they expect for this
        /// parameter.
        /// </summary>
        object GetParameter();

        /// <summary>
        /// Overload with an exclusion list of Windows Forms controls and a check flag. Callers must
        /// be able to pass a list, so implementations should not assume the list is non-empty.
        /// </summary>
        object GetParameter(List<System.Windows.Forms.Control> exclude, bool check);

        void ClearParameter();
    }

    /// <summary>
    /// Cell kinds for a grid. Members without an explicit value are numbered from 0 in declaration
    /// order, so NONE is 0 and INPUT_INT_ARRAY is 7. The enum has no access modifier, so it is
    /// internal to this assembly.
    /// </summary>
    enum CGridCellType
    {
        NONE,           // 空
        LABEL,          // 标签
        CHECK,          // 多选框
        BUTTON,         // 按钮
        IMAGE,          // 图片
        INPUT_TEXT,     // 编辑框文字格式
        INPUT_INT,      // 编辑框整数格式
        INPUT_INT_ARRAY,// 编辑框整数阵列格式
        /// <summary>
        /// The explicit 8 equals what INPUT_LONG would get implicitly anyway. Adding a member above
        /// this line would push INPUT_INT_ARRAY to 8 and give two names the same value, while the
        /// members below stay pinned: INPUT_DOUBLE is 9 and INPUT_DOUBLE_ARRAY is 10.
        /// </summary>
        INPUT_LONG=8,      // 编辑框长整数格式
        /// <summary>
        /// Implicitly 9, one more than the pinned INPUT_LONG.
        /// </summary>
        INPUT_DOUBLE,   // 编辑框实数格式
        /// <summary>
        /// Implicitly 10. New members are best added after this one so that no existing value
        /// shifts.
        /// </summary>
        INPUT_DOUBLE_ARRAY,// 编辑框实数阵列格式
    }

    /// <summary>
    /// Control that belongs to a named tab group.
    /// </summary>
    public interface ITabOrderCtrl
    {
        string TabGroup { get; set; }
    }

    /// <summary>
    /// Control that holds a placeholder value. The value is typed as object, so it need not be
    /// text.
    /// </summary>
    public interface IPlaceholderCtrl
    {
        object Placeholder { get; set; }

        void ClearPlaceholder();
    }
}
