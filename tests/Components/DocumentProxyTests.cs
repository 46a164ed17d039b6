/*
 * Tests that a DocumentProxy built in memory, with project info, a phase, a view and one object of
 * each listed kind, is written by Save to a text file, and that the values set on each proxy come
 * out under the expected keys. Read turns such a file into a map from path to value. Saved locates
 * an object's entry by its obj_id value and reads a sibling key under the same path. The test ends
 * by checking that a view with equal up and down depths still saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxmeNia.Geometry;
using IxmeNia.STC;
using IxmeNia.STC.Proxy;
using IxmeNia.STC.Proxy.Object3D;
using Xunit;
using static IxmeNia.Tests.SDK.Model;
using OT = IxmeNia.STC.Define.ObjectType;

namespace IxmeNia.Tests.Components
{
    public class DocumentProxyTests
    {
        /// <summary>
        /// Public because ExportTests imports these helpers statically; files go to the system temp
        /// folder with an ixmenia- prefix.
        /// </summary>
        public static string Temp(string name) { return Path.Combine(Path.GetTempPath(), "ixmenia-" + name); }

        /// <summary>A file the stand-in wrote, as its "path = value" lines (the first line names the kind).</summary>
        public static Dictionary<string, string> Read(string name)
        {
            // With a count of 2, Split keeps any later " = " inside the value. A line without the
            // separator leaves p[1] out of range, and a repeated path makes ToDictionary throw.
            return File.ReadLines(Temp(name)).Skip(1).Select(l => l.Split(new[] { " = " }, 2, StringSplitOptions.None)).ToDictionary(p => p[0], p => p[1]);
        }

        // What was saved under an object's key; the object is found by its id.
        static string Saved(Dictionary<string, string> file, ObjectProxyBase o, string key)
        {
            // Single throws unless exactly one object entry has this id. For a key like
            // /scene/objects/5/obj_id, the prefix /scene/objects/5/ is kept and the wanted key is
            // appended to it.
            var id = file.Single(kv => kv.Key.StartsWith("/scene/objects/") && kv.Key.EndsWith("/obj_id") && kv.Value == o.Id.ToString()).Key;
            string v;
            // Returns null when the key is absent, which the test uses for kinds that save no
            // ctrl_points entry.
            return file.TryGetValue(id.Substring(0, id.Length - "obj_id".Length) + key, out v) ? v : null;
        }

        [Fact]
        public void DocumentProxy_SavesWhatWasSetOnEachProxy()
        {
            var doc = new DocumentProxy { ProjNo = "P-7", ProjName = "Hall 3", Remarks1 = "first" };
            // Every object below is placed in phase 2; this phase is expected to be saved at index
            // 0 under /phase.
            doc.CreatePhase(2, "roof", "after the walls");
            var view = doc.CreateView();
            view.Name = "plan";
            view.DepthDown = 100;
            view.WorkAreaMax = P(6000, 4000, 0);
            // The plane is built from a point and a normal; the saved viewplane should end with
            // the normal followed by the point.
            view.ViewPlane = new Plane(P(0, 0, 3000), P(0, 0, 1));
            // Each kind with the number of control points it needs.
            var kinds = new Dictionary<OT, int> { { OT.SteelBeam, 2 }, { OT.ConcreteBeam, 2 }, { OT.ConcretePadFoot, 2 }, { OT.SteelPlate, 3 },
                { OT.ConcreteSlab, 3 }, { OT.SteelPolyBeam, 2 }, { OT.ConcreteStripBeam, 2 }, { OT.ConcretePanel, 2 }, { OT.AuxiliaryPoint, 0 },
                { OT.AuxiliaryLine, 2 }, { OT.AuxiliaryQuad, 3 }, { OT.CutPlane, 3 }, { OT.System_Grid, 0 }, { OT.Bolt, 0 }, { OT.BoltGroup, 2 },
                { OT.Weld, 0 }, { OT.Assembly, 0 }, { OT.CastUnit, 0 } };
            // One object per kind, so each can be looked up by its kind afterwards; the cast
            // expects every kind to yield a TFObjectProxy.
            var objs = kinds.Keys.ToDictionary(k => k, k => (TFObjectProxy)doc.Scene.CreateObject(k));
            foreach (var kv in objs)
            {
                kv.Value.PhaseNo = 2;
                for (int i = 0; i < kinds[kv.Key]; i++)
                {
                    var c = kv.Value.CreateCtrlPoint();
                    // Points are spaced 1000 apart along x, and the third is raised to y 1000,
                    // which keeps three-point kinds off a single line. The third plate point
                    // therefore saves as (2000 1000 0).
                    c.LocalPos = P(1000 * i, i == 2 ? 1000 : 0, 0);
                    // The saved ctrl_points should list the ids of these added points in this
                    // order, separated by spaces.
                    kv.Value.CtrlPoints.Add(c);
                }
            }
            var beam = (SteelBeamProxy)objs[OT.SteelBeam];
            var plate = (SteelPlateProxy)objs[OT.SteelPlate];
            beam.ProfileName = H;
            plate.Name = "stiffener";
            ((AuxiliaryPointProxy)objs[OT.AuxiliaryPoint]).LocalPos = P(5, 6, 7);
            ((AuxiliaryQuadProxy)objs[OT.AuxiliaryQuad]).Name = "area";
            ((CutPlaneProxy)objs[OT.CutPlane]).CutTarget = beam;
            var grid = (GridProxy)objs[OT.System_Grid];
            grid.AxisX.Add(6000);
            grid.AxisY.Add(4000);
            grid.AxisZ.Add(3000);
            var bolts = (BoltGroupProxy)objs[OT.BoltGroup];
            // The group references the plate as its sub and the bolt object as its bolt; the
            // plate's id is expected under subs.
            bolts.Subs.Add(plate);
            bolts.Bolts.Add((BoltProxy)objs[OT.Bolt]);
            bolts.CircleDiameter = 120;
            var weld = (WeldProxy)objs[OT.Weld];
            weld.Main = beam;
            weld.WeldMode = Define.WeldMode.Auto;
            ((PreBuiltProxy)objs[OT.Assembly]).Main = beam;
            ((PreBuiltProxy)objs[OT.CastUnit]).Main = objs[OT.ConcreteBeam];

            Assert.True(doc.Save(Temp("proxy.txt")));
            var file = Read("proxy.txt");
            // Remarks1 is expected under the key remark0.
            Assert.Equal(new[] { "P-7", "Hall 3", "first" }, new[] { "proj_no", "proj_name", "remark0" }.Select(k => file["/proj_info/" + k]));
            Assert.Equal("roof", file["/phase/0/name"]);
            Assert.Equal("plan", file["/views/0/name"]);
            Assert.EndsWith("(0 0 1) (0 0 3000)", file["/views/0/viewplane"]);
            foreach (var kv in objs)
            {
                // obj_type is the kind's numeric value taken as a short.
                Assert.Equal(((short)kv.Key).ToString(), Saved(file, kv.Value, "obj_type"));
                Assert.Equal("2", Saved(file, kv.Value, "phase_no"));
                // Kinds with no control points should save no ctrl_points key at all, rather than
                // an empty one.
                Assert.Equal(kinds[kv.Key] == 0 ? null : string.Join(" ", kv.Value.CtrlPoints.Select(c => c.Id)), Saved(file, kv.Value, "ctrl_points"));
            }
            // A plate's points carry chamfers; a beam's are plain points.
            Assert.Equal(((short)OT.CtrlPointChamfer).ToString(), Saved(file, plate.CtrlPoints[2], "obj_type"));
            Assert.Equal(((short)OT.CtrlPoint).ToString(), Saved(file, beam.CtrlPoints[1], "obj_type"));
            Assert.Equal("(2000 1000 0)", Saved(file, plate.CtrlPoints[2], "local_pos"));
            Assert.Equal(H, Saved(file, beam, "profile"));
            Assert.Equal("stiffener", Saved(file, plate, "name"));
            Assert.EndsWith("(5 6 7)", Saved(file, objs[OT.AuxiliaryPoint], "mat_obj"));
            Assert.Equal("area", Saved(file, objs[OT.AuxiliaryQuad], "quad_name"));
            Assert.Equal(beam.Id.ToString(), Saved(file, objs[OT.CutPlane], "cuttee"));
            Assert.Equal("6000", Saved(file, grid, "vecX"));
            Assert.Equal("120", Saved(file, bolts, "circle_d"));
            Assert.Equal(plate.Id.ToString(), Saved(file, bolts, "subs"));
            Assert.Equal(beam.Id.ToString(), Saved(file, weld, "main"));
            Assert.Equal(objs[OT.ConcreteBeam].Id.ToString(), Saved(file, objs[OT.CastUnit], "main_id"));
            // Equal depths up and down, as a new view has them, are a valid range.
            view.DepthDown = view.DepthUp;
            Assert.True(doc.Save(Temp("proxy.txt")));
        }
    }
}
