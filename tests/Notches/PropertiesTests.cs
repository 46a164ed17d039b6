/*
 * Checks that each property set takes its values from a DObject of string keys through SetProps
 * and then copies them onto a part or weld. Each test builds one object in a freshly opened model,
 * fills the properties, applies them, and compares the resulting fields as one array. Beam and
 * plate go through ApplyToPart and the weld through ApplyToWeld, always after SetProps. Integer
 * codes in the settings are expected to come back as the matching enum members.
 */
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using IxmeNia.STC.Plugins;
using IxmeNia.Util;
using Xunit;
using static IxmeNia.Tests.Notches.Joint;

namespace IxmeNia.Tests.Notches
{
    public class PropertiesTests
    {
        [Fact]
        public void BeamProperties_ApplyNumberingMaterialNameAndProfile()
        {
            var beam = SDK.Model.Open().CreateSteelBeam("H300*150*6.5*9", P(0, 0, 0), P(3000, 0, 0));
            var props = new BeamProperties();
            // The start postfix "-12A" is expected to split into start 12 and postfix "A", with
            // the part number fixed. The assembly start, given as the plain integer 3, leaves its
            // fixed flag false.
            props.SetProps(new DObject { { "no_prefix", "B" }, { "no_start_postfix", "-12A" }, { "ass_no_prefix", "GL" }, { "ass_no_start", 3 },
                { "material", "Q355B" }, { "name", "GIRDER" }, { "profile", "H200*100*5.5*8" } });
            props.ApplyToPart(beam);
            // The expected values follow the order of the right-hand array: part numbering, then
            // assembly numbering, then material, name and profile. The profile changes from the
            // H300 section to the H200 one.
            Assert.Equal(new object[] { "B", true, 12, "A", "GL", false, 3, "Q355B", "GIRDER", "H200*100*5.5*8" }, new object[] { beam.NumberPrefix, beam.NumberFixed,
                beam.NumberStart, beam.NumberPostfix, beam.PrebuiltNumberPrefix, beam.PrebuiltNumberFixed, beam.PrebuiltNumberStart, beam.Material, beam.Name, beam.ProfileName });
        }

        // A plate's sizes are read but stay with the properties; a postfix without digits starts at 1.
        [Fact]
        public void PlateProperties_ReadSizesAndApplyNumberingMaterialName()
        {
            // The plate is a 200 x 300 rectangle, 12 thick.
            var plate = SDK.Model.Open().CreateSteelPlate(new[] { P(0, 0, 0), P(200, 0, 0), P(200, 300, 0), P(0, 300, 0) }, 12, Define.ObjectSide.NONE);
            var props = new PlateProperties();
            props.SetProps(new DObject { { "thickness", 16.0 }, { "width", 250.0 }, { "height", 320.0 }, { "no_start_postfix", "AB" }, { "material", "Q235B" }, { "name", "STIFFENER" } });
            props.ApplyToPart(plate);
            Assert.Equal(new object[] { 16.0, 250.0, 320.0 }, new object[] { props.Thickness, props.Width, props.Height });
            // The last value, 12.0, is the thickness the plate was made with, not the 16 given in
            // the properties.
            Assert.Equal(new object[] { false, 1, "AB", "Q235B", "STIFFENER", 12.0 }, new object[] { plate.NumberFixed, plate.NumberStart, plate.NumberPostfix, plate.Material, plate.Name, plate.Thickness });
        }

        // Keys given are set on both sides of the weld; an upper groove angle not given is copied as unset.
        [Fact]
        public void WeldProperties_ApplyToAWeldOfThePart()
        {
            var s = SDK.Model.Open();
            var beam = s.CreateSteelBeam("H300*150*6.5*9", P(0, 0, 0), P(3000, 0, 0));
            // The triangle lies in the plane x 0, across the beam's head end.
            var plate = s.CreateSteelPlate(new[] { P(0, -75, 150), P(0, 75, 150), P(0, 75, -150) }, 12, Define.ObjectSide.NONE);
            s.CreatePolyWeld(beam, plate, new[] { P(0, 0, 150) });
            var props = new WeldProperties();
            props.SetProps(new DObject { { "size_up", 6.0 }, { "weld_type_up", 1 }, { "eff_throat_up", 4.2 }, { "size_down", 8.0 }, { "weld_type_down", 1 }, { "root_gap_down", 2.0 },
                { "edge_around", 1 }, { "made_type", 1 }, { "stitch_weld", false }, { "ref_text", "W1" } });
            // Only one weld exists, so index 0 of the beam's weld list is that weld.
            var weld = (Weld)s.GetObject(beam.GetWelds()[0]);
            props.ApplyToWeld(weld);
            // The code 1 is expected to map to COMMON_WELD for both weld types, to AROUND for
            // edge_around and to SITE for made_type. double.MaxValue is what the groove angle
            // reads when it was not given.
            Assert.Equal(new object[] { 6.0, Define.WeldType.COMMON_WELD, 4.2, double.MaxValue, 8.0, Define.WeldType.COMMON_WELD, 2.0, Define.WeldEdgeAround.AROUND, Define.PartMadeType.SITE, false, "W1" },
                new object[] { weld.SizeUp, weld.WeldTypeUp, weld.EffectiveThroatUp, weld.GrooveAngleUp, weld.SizeDown, weld.WeldTypeDown, weld.RootGapDown, weld.EdgeOrAround, weld.MadeType, weld.StitchWeld, weld.RefText });
        }
    }
}
