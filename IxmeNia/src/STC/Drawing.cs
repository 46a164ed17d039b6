using IxmeNia.Geometry;
using IxmeNia.Util;

namespace IxmeNia.STC
{
    public class Drawing
    {
        public enum DrawingColorMode
        {
            Color = 0,
            Gray,
            Binary
        }

        public class PDFExportSettings
        {
            public DrawingColorMode ColorMode { get { return m_colorMode; } set { m_colorMode = value; } }
            public double PageRatio { get { return m_pageRatio; } set { m_pageRatio = value; } }
            public Vec2 PageSize { get { return m_pageSize; } set { m_pageSize = value; } }
            public int HorizonSplitCount { get { return m_horizonSplitCount; } set { m_horizonSplitCount = value; } }
            public bool PageCentering { get { return m_pageCentering; } set { m_pageCentering = value; } }

            internal DObject ToDObject()
            {
                DObject retSettings = new DObject();
                // Any value outside the three members, such as a cast integer, reaches the default
                // branch and exports as binary, not as the field's default Color.
                switch (m_colorMode)
                {
                    case DrawingColorMode.Color: retSettings["color_mode"] = "color"; break;
                    case DrawingColorMode.Gray: retSettings["color_mode"] = "gray"; break;
                    case DrawingColorMode.Binary: retSettings["color_mode"] = "binary"; break;
                    default: retSettings["color_mode"] = "binary"; break;
                };

                retSettings["page_ratio"] = m_pageRatio;
                retSettings["page_size"] = m_pageSize;
                retSettings["hori_page_count"] = m_horizonSplitCount;
                retSettings["page_centering"] = m_pageCentering;
                return retSettings;
            }

            /// <summary>
            /// Defaults: Color mode (enum value 0), page ratio 1, zero page size, one horizontal
            /// page and centering on.
            /// </summary>
            private DrawingColorMode m_colorMode;
            private double m_pageRatio = 1;
            private Vec2 m_pageSize = Vec2.ZERO;
            private int m_horizonSplitCount = 1;
            private bool m_pageCentering = true;
        }

        public class CADExportSettings
        {
            public enum CADFormat
            {
                Dwg = 0,
                Dxf
            }

            public enum CADVersion
            {
                Version2000 = 1,
                Version2004 = 2,
                Version2007 = 3,
                Version2010 = 4,
                Version2013 = 5,
                Version2018 = 6,
                VersionDefault = 3,
            }

            public enum CADScaleMode
            {
                Origin = 0,
                Specific = 1,
                Real = 2
            }

            public CADFormat TargetFormat { get { return m_targetFormat; } set { m_targetFormat = value; } }
            public CADVersion TargetVersion { get { return m_targetVersion; } set { m_targetVersion = value; } }
            public CADScaleMode ScaleMode { get { return m_scaleMode; } set { m_scaleMode = value; } }
            public double Scale { get { return m_scale; } set { m_scale = value; } }

            public DObject ToDObject()
            {
                DObject retSettings = new DObject();
                switch (m_targetFormat)
                {
                    case CADFormat.Dwg: retSettings["file_format"] = "dwg"; break;
                    case CADFormat.Dxf: retSettings["file_format"] = "dxf"; break;
                    default: retSettings["file_format"] = "dwg"; break;
                }

                // The enum's integer values 1 to 6 are not years, so each is mapped explicitly,
                // and any other value, such as 0, writes 2007. Example: Version2013 (5) writes
                // 2013.
                if (m_targetVersion == CADVersion.Version2000) retSettings["file_version"] = 2000;
                else if (m_targetVersion == CADVersion.Version2004) retSettings["file_version"] = 2004;
                else if (m_targetVersion == CADVersion.Version2007) retSettings["file_version"] = 2007;
                else if (m_targetVersion == CADVersion.Version2010) retSettings["file_version"] = 2010;
                else if (m_targetVersion == CADVersion.Version2013) retSettings["file_version"] = 2013;
                else if (m_targetVersion == CADVersion.Version2018) retSettings["file_version"] = 2018;
                else retSettings["file_version"] = 2007;

                // Out-of-range scale modes export as origin; the Scale value is written whatever
                // the mode.
                switch (m_scaleMode)
                {
                    case CADScaleMode.Origin: retSettings["scale_mode"] = "origin"; break;
                    case CADScaleMode.Specific: retSettings["scale_mode"] = "specific"; break;
                    case CADScaleMode.Real: retSettings["scale_mode"] = "real"; break;
                    default: retSettings["scale_mode"] = "origin"; break;
                }
                retSettings["scale"] = m_scale;

                return retSettings;
            }

            /// <summary>
            /// Defaults: dwg format, 2007 version, origin scale mode and scale 1.
            /// </summary>
            private CADFormat m_targetFormat;
            private CADVersion m_targetVersion = CADVersion.Version2007;
            private CADScaleMode m_scaleMode;
            private double m_scale = 1;
        }

        /// <summary>
        /// Internal, so instances are created only inside this assembly; the id is not checked
        /// against the native layer.
        /// </summary>
        internal Drawing(long drawingID)
        {
            m_drawingID = drawingID;
        }

        /// <summary>
        /// DrawingID is settable, so one Drawing can be pointed at another drawing; the properties
        /// below and both exports use whatever id it holds at call time.
        /// </summary>
        public long DrawingID { get { return m_drawingID; } set { m_drawingID = value; } }
        public Define.DrawingType DrawingType { get { return IFWrapper.Native.getDrawingType(m_drawingID); } }
        public string Mark { get { return IFWrapper.Native.getDrawingMark(m_drawingID); } }
        public string ObjectNumber { get { return IFWrapper.Native.getDrawingNumber(m_drawingID); } }
        public string Name { get { return IFWrapper.Native.getDrawingName(m_drawingID); } }
        public string Title1 { get { return IFWrapper.Native.getDrawingTitle1(m_drawingID); } }
        public string Title2 { get { return IFWrapper.Native.getDrawingTitle2(m_drawingID); } }
        public string Title3 { get { return IFWrapper.Native.getDrawingTitle3(m_drawingID); } }
        public Vec2 Size { get { return IFWrapper.Native.getDrawingSize(m_drawingID); } }

        /// <summary>
        /// Returns false without a native call when the path is null or empty or the settings are
        /// null. Otherwise it returns the native export's result, converting the settings again on
        /// each call.
        /// </summary>
        public bool ExportPDF(string filePath, PDFExportSettings exportSettings)
        {
            if (string.IsNullOrEmpty(filePath) || exportSettings == null)
            {
                return false;
            }

            return IFWrapper.Native.exportPDFDrawing(DrawingID, filePath, exportSettings.ToDObject());
        }

        /// <summary>
        /// Uses the same guards as ExportPDF; the CAD settings are converted to a DObject on each
        /// call.
        /// </summary>
        public bool ExportCAD(string filePath, CADExportSettings exportSettings)
        {
            if (string.IsNullOrEmpty(filePath) || exportSettings == null)
            {
                return false;
            }

            return IFWrapper.Native.exportCADDrawing(DrawingID, filePath, exportSettings.ToDObject());
        }

        /// <summary>
        /// Holds -1 only until the constructor assigns the given id.
        /// </summary>
        private long m_drawingID = -1;
    }
}
