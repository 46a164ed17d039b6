/*
 * Describes a settable view: name, type, projection mode, up and down depths, view plane,
 * work-area minimum and maximum corners, and camera pivot.
 */
using IxmeNia.Geometry;
using System;

namespace IxmeNia.STC.Proxy
{
    public interface ViewProxy
    {
        string Name { get; set; }
        Define.ViewType Type { get; set; }
        Define.ViewProjMode Projection { get; set; }
        double DepthUp { get; set; }
        double DepthDown { get; set; }
        Plane ViewPlane { get; set; }
        Vec3 WorkAreaMin { get; set; }
        Vec3 WorkAreaMax { get; set; }
        Vec3 CameraPivot { get; set; }
    }
}
