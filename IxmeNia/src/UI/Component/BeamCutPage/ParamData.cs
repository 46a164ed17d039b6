using IxmeNia.STC.Plugins;

namespace IxmeNia.UI.Component.BeamCutPage
{
    /// <summary>
    /// The beam end cut's parameters, as its page collects them. Sizes in millimetres; a size of
    /// double.MaxValue is unset and the cut works it out. The m_select* fields hold the page's
    /// choices by number.
    /// </summary>
    public class ParamData
    {
        public double m_gapWeb, m_gapTopFlange, m_gapBtmFlange;
        public double m_distTopVer, m_distTopHor, m_distBtmVer, m_distBtmHor;
        public double m_holeTopPrepDist = double.MaxValue, m_holeBtmPrepDist = double.MaxValue;
        public double m_holtTopVerOffset = double.MaxValue, m_holtBtmVerOffset = double.MaxValue;
        public double m_holeLargeRadius = double.MaxValue, m_holeSmallRadius;
        public double m_topWeldBackingBarLength = double.MaxValue, m_btmWeldBackingBarLength = double.MaxValue;
        public double m_topWeldBackingOffset = double.MaxValue, m_btmWeldBackingOffset = double.MaxValue;
        public int m_selectTopBtmFlangePrepared, m_selectHoleShape, m_selectTopFlangeCut, m_selectBtmFlangeCut;
        public int m_selectTopWeldBackingBarPos, m_selectBtmWeldBackingBarPos;
        public int m_selectTopWeldBackingBarLength, m_selectBtmWeldBackingBarLength, m_selectWeldBackingMadeType;
        public PlateProperties m_weldBackingBar = new PlateProperties();
    }
}
