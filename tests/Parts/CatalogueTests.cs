using IxmeNia.STC;
using Xunit;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.Parts
{
    public class CatalogueTests
    {
        [Fact]
        public void ConfigMgr_AnswersProfilesMaterialsBoltsColoursAndOptions()
        {
            Open();
            var cfg = STC.STC.ConfigMgr;
            var h = Assert.IsType<IProfile>(cfg.ProfileMgr.GetProfile("HN300*150*6*9"));
            Assert.Equal(new double[] { 300, 150, 6, 9, 300, 150, 6, 9 },
                new[] { h.Height, h.Width, h.WebThickness, h.FlangeThickness1, h.ShapeHeight, h.ShapeWidth, h.ShapeWebThickness, h.ShapeFlangeThickness1 });
            var fb = Assert.IsType<PlateProfile>(cfg.ProfileMgr.GetProfile("FB9*25"));
            Assert.Equal(new double[] { 9, 25 }, new[] { fb.Thickness, fb.Width });
            // Tapered welded box: 400 high at the head, 600 at the tail.
            var box = Assert.IsType<WeldedBoxProfile>(cfg.ProfileMgr.GetProfile("B400~600*300*12*16"));
            Assert.Equal(new double[] { 300, 12, 16, 400, 600, 600 },
                new[] { box.Width, box.WebThickness, box.FlangeThickness, box.ShapeHeightHead, box.ShapeHeightTail, box.ShapeHeight });
            Assert.Equal(new[] { "height", "width", "web_thickness", "flange_thickness" }, box.Layout);

            // Steel: 7850 kg/m3, E = 206000 N/mm2 kept in N/m2 (the material page's data unit).
            var m = cfg.MaterialMgr.GetMaterial("Q355B");
            var opts = STC.STC.Document.Options;
            Assert.Equal(new[] { 7850, 7850, 0.3, 1.2e-5, 2.06e11 },
                new[] { m.ProfileDensity, m.PlateDensity, m.PoissonsRatio, m.ThermalDilatation, m.ElasticityModulus });

            // The document's default bolt is in the catalogue; the standards the code names exist.
            Assert.Contains(opts.GetDouble("bolt_def_size"), cfg.BoltMgr.GetBoltSizes(opts.GetString("bolt_def_standard")));
            Assert.All(new[] { "A", "C", "STUD" }, std => Assert.NotEmpty(cfg.BoltMgr.GetBoltSizes(std)));
            Assert.Empty(cfg.BoltMgr.GetBoltSizes("XYZ"));

            // A class's own colour, or one a shade off, finds that class.
            uint c = cfg.ColorMgr.GetClassColor(5);
            Assert.Equal(5, cfg.ColorMgr.FindSimilarClass(c));
            Assert.Equal(5, cfg.ColorMgr.FindSimilarClass(c ^ 1));
        }
    }
}
