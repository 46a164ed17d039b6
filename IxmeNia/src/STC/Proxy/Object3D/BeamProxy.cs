/*
 * Extends the part proxy with beam settings: head and tail offsets on each axis, a rotation,
 * horizontal and vertical offsets, each tied to an ObjectSide, curvature given by plane, radius
 * and integer segment count, and separate head and tail deform values.
 */
namespace IxmeNia.STC.Proxy.Object3D
{
    public interface BeamProxy : PartProxyBase
    {
        double HeadOffsetX { get; set; }
        double HeadOffsetY { get; set; }
        double HeadOffsetZ { get; set; }
        double TailOffsetX { get; set; }
        double TailOffsetY { get; set; }
        double TailOffsetZ { get; set; }

        // Rotation
        double Rotation { get; set; }
        Define.ObjectSide RotationSide { get; set; }

        double HorizonOffset { get; set; }
        double VerticalOffset { get; set; }
        Define.ObjectSide HorizonOffsetSide { get; set; }
        Define.ObjectSide VertOffsetSide { get; set; }

        // Curvature
        Define.SpacePlane CurvePlane { get; set; }
        double CurveRadius { get; set; }
        int CurveSegs { get; set; }

        // Deform
        double HeadDeform { get; set; }
        double TailDeform { get; set; }
    }
}
