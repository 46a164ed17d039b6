/*
 * Three xUnit tests each open their own scene, create objects, write values, flush and assert that
 * the values read back unchanged, so no test depends on another's state.
 */
using System;
using IxmeNia.STC;
using IxmeNia.STC.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;

namespace IxmeNia.Tests.SDK
{
    // Values that the SDK writes under one key must read back under the same key.
    public class KeyTests
    {
        [Fact]
        public void SceneCreateArgs_ReadBackThroughProperties()
        {
            var s = Open();
            var beam = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0));
            var plate = s.CreateSteelPlate(new[] { P(0, 0, 0), P(200, 0, 0), P(200, 100, 0) }, 10, Define.ObjectSide.LEFT);
            // The side passed at creation must come back through the OffsetSide property.
            Assert.Equal(Define.ObjectSide.LEFT, plate.OffsetSide);
            // A change made after creation must still read back once flushed.
            plate.OffsetSide = Define.ObjectSide.MIDDLE;
            plate.Flush();
            Assert.Equal(Define.ObjectSide.MIDDLE, plate.OffsetSide);
            Assert.Equal(Define.SpaceAxis.NEGATIVE_Y, s.CreateAutoWeld(beam, plate, Define.SpaceAxis.NEGATIVE_Y).AutoWeldPosition);
        }

        [Fact]
        public void PartUserAttributes_KeepEachValueUnderItsOwnKey()
        {
            var s = Open();
            var attrs = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0)).UserAttributes;
            // Three different attributes are written before a single flush, so if any two shared a
            // key, a later write would overwrite an earlier one and an assertion below would fail.
            attrs.UserState = "checked";
            attrs.DrawingMainViewSide = Define.ObjectSide.FRONT;
            attrs.ProductDescription = "stair stringer";
            attrs.Flush();
            Assert.Equal("checked", attrs.UserState);
            Assert.Equal(Define.ObjectSide.FRONT, attrs.DrawingMainViewSide);
            Assert.Equal("stair stringer", attrs.ProductDescription);
        }

        [Fact]
        public void DetailComponent_CommonPropsRoundTrip()
        {
            var s = Open();
            var beam = s.CreateSteelBeam(H, P(0, 0, 0), P(3000, 0, 0));
            var guid = Guid.NewGuid();
            DetailComponent a = s.GetOrCreateDetailComponent(-1, guid, beam.Id, null), b = s.GetOrCreateDetailComponent(-1, guid, beam.Id, null);
            a.DetailType = Define.CompDetailType.END;
            a.PositionSide = Define.CompDetailPos.RESERVED;
            a.OffsetX = 12;
            a.OffsetY = -7;
            // b receives a's values only through this CommonProps copy, and a itself is never
            // flushed.
            b.CommonProps = a.CommonProps;
            b.Flush();
            // Both offsets are compared as one double array, so the integer literal -7 is
            // converted to -7.0.
            Assert.Equal(new[] { 12.0, -7 }, new[] { b.OffsetX, b.OffsetY });
            Assert.Equal(Define.CompDetailType.END, b.DetailType);
            Assert.Equal(Define.CompDetailPos.RESERVED, b.PositionSide);
        }
    }
}
