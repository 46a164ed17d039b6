/*
 * Checks how the document's loaded state and path follow closing and reopening, and how a scene
 * finds objects by id, by type, among all ids, and through the current selection.
 */
using System.Linq;
using IFWrapper;
using IxmeNia.STC.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IxmeNia.Tests.SDK
{
    public class DocumentTests
    {
        [Fact]
        public void Document_IsLoadedAndPathFollowOpenAndClose()
        {
            // Closing first makes the unloaded state visible whatever earlier tests left open.
            WrapperInterface.CloseDocument();
            Assert.False(Doc.IsLoaded());
            Assert.Equal("", Doc.Path);
            var scene = Open();
            Assert.True(Doc.IsLoaded());
            Assert.Equal("/tmp/sdk-tests/model.ixm", Doc.Path);
            // The focused scene of a freshly opened document has id 0.
            Assert.Equal(0, scene.Id);
        }

        [Fact]
        public void Scene_FindsObjectsByIdTypeAndSelection()
        {
            var scene = Open();
            var beam = scene.CreateSteelBeam(H, P(0, 0, 0), P(1000, 0, 0));
            var line = scene.CreateLine(P(0, 0, 0), P(0, 500, 0), 10, System.Drawing.Color.Red);
            Assert.Same(beam, Doc.GetObject(beam.Id));
            Assert.Same(line, scene.GetObject(line.Id));
            Assert.Equal(new[] { beam.Id }, scene.GetObjectIds(OT.SteelBeam));
            // Both objects and their four control points.
            var ids = beam.CtrlPoints.Concat(line.CtrlPoints).Select(c => c.Id).Concat(new[] { beam.Id, line.Id });
            Assert.Equal(ids.OrderBy(i => i), scene.GetAllObjectIds().OrderBy(i => i));

            // Selects both objects, 2 being the count. PickedObjIds keeps the given order, while
            // the selection filters below test either the object or its id.
            Native.setSceneCurs(new[] { beam.Id, line.Id }, 2);
            Assert.Equal(new[] { beam.Id, line.Id }, scene.PickedObjIds);
            Assert.Equal(new ObjectBase[] { beam }, scene.GetSelectedObjects(o => o is PartBase));
            Assert.Equal(new[] { line.Id }, scene.GetSelectedIds(id => id != beam.Id));
            Assert.Equal(new[] { beam.Id, line.Id }, scene.GetSelectedIds());
        }
    }
}
