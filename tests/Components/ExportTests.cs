/*
 * Tests exporting: a scene written to IFC three ways (listed ids, the current selection, or every
 * object), and drawings supplied by the host that report their properties and export to PDF and
 * CAD. Each written file is read back with DocumentProxyTests.Read and checked for the ids it
 * holds and the settings it records. The drawing test points Doc's focused and selected drawing
 * callbacks at its own ids and sets them back to null at the end.
 */
using System.Linq;
using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.Components.DocumentProxyTests;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.Components
{
    public class ExportTests
    {
        // The ids an IFC file written by the stand-in holds.
        static long[] Exported(string name)
        {
            // Keys look like /objects/5/obj_type; splitting on '/' gives an empty first element,
            // so the id is at index 2. Ids come back in file order.
            return Read(name).Keys.Where(k => k.StartsWith("/objects/") && k.EndsWith("/obj_type")).Select(k => long.Parse(k.Split('/')[2])).ToArray();
        }

        [Fact]
        public void Scene_ExportsIfcOfGivenIdsSelectionOrWholeScene()
        {
            var scene = Open();
            long a = scene.CreateSteelBeam(H, P(0, 0, 0), P(4000, 0, 0)).Id, b = scene.CreateSteelBeam(H, P(0, 0, 0), P(0, 0, 3000)).Id;
            // Only grid and bolt are set; rebar and assembly keep their defaults, which the file
            // should record as False.
            var settings = new Scene.IFCExportSettings { WithGrid = false, WithBolt = true };
            Assert.True(scene.ExportIFC(new[] { a }, Temp("ids.ifc"), settings));
            // b alone is selected (count 1), which is what the selection overload below should
            // export.
            Native.setSceneCurs(new[] { b }, 1);
            Assert.True(scene.ExportIFC(true, Temp("selected.ifc"), settings));
            Assert.True(scene.ExportIFC(false, Temp("scene.ifc"), settings));
            Assert.Equal(new[] { a }, Exported("ids.ifc"));
            Assert.Equal(new[] { b }, Exported("selected.ifc"));
            // The whole-scene export should hold every object, in the order GetAllObjectIds gives.
            Assert.Equal(scene.GetAllObjectIds(), Exported("scene.ifc"));
            var file = Read("ids.ifc");
            Assert.Equal(new[] { "False", "True", "False", "False" }, new[] { "grid", "bolt", "rebar", "assembly" }.Select(k => file["/settings/with_" + k]));
        }

        [Fact]
        public void Drawings_TheHostHandsInShowTheirPropertiesAndExport()
        {
            Open();
            // type and size are the only values that are not strings; b gets only a mark, and
            // nothing else about it is checked.
            long a = WrapperInterface.AddDrawing(new DObject { { "type", 2 }, { "mark", "A-1" }, { "number", "07" }, { "name", "column" },
                { "title1", "t1" }, { "title2", "t2" }, { "title3", "t3" }, { "size", new Vec2(841, 594) } });
            long b = WrapperInterface.AddDrawing(new DObject { { "mark", "B-2" } });
            // Doc should resolve FocusedDrawing and SelectedDrawings by calling these delegates
            // and looking up the ids they return.
            Doc.GettingFocusedDrawing = () => a;
            Doc.GettingSelectedDrawings = () => new[] { a, b };
            var d = Doc.FocusedDrawing;
            Assert.Equal(new[] { "A-1", "07", "column", "t1", "t2", "t3" }, new[] { d.Mark, d.ObjectNumber, d.Name, d.Title1, d.Title2, d.Title3 });
            Assert.Equal((Define.DrawingType)2, d.DrawingType);
            Assert.Equal(new Vec2(841, 594), d.Size);
            Assert.Equal(new[] { "A-1", "B-2" }, Doc.SelectedDrawings.Select(x => x.Mark));

            // HorizonSplitCount 2 should appear as hori_page_count 2 in the written file.
            Assert.True(d.ExportPDF(Temp("a.pdf"), new Drawing.PDFExportSettings { ColorMode = Drawing.DrawingColorMode.Gray, HorizonSplitCount = 2 }));
            Assert.True(d.ExportCAD(Temp("a.dxf"), new Drawing.CADExportSettings { TargetFormat = Drawing.CADExportSettings.CADFormat.Dxf,
                TargetVersion = Drawing.CADExportSettings.CADVersion.Version2013, ScaleMode = Drawing.CADExportSettings.CADScaleMode.Real, Scale = 50 }));
            var pdf = Read("a.pdf");
            Assert.Equal(new[] { "A-1", "gray", "2" }, new[] { pdf["/drawing/mark"], pdf["/settings/color_mode"], pdf["/settings/hori_page_count"] });
            var cad = Read("a.dxf");
            Assert.Equal(new[] { "A-1", "dxf", "2013", "real", "50" }, new[] { "drawing/mark", "settings/file_format", "settings/file_version",
                "settings/scale_mode", "settings/scale" }.Select(k => cad["/" + k]));
            // Reset so that no focused or selected drawing from this test remains afterwards.
            Doc.GettingFocusedDrawing = null;
            Doc.GettingSelectedDrawings = null;
        }
    }
}
