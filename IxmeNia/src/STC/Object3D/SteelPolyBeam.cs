/*
 * A PolyBeam subtype whose only member forwards scene and id to the base.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class SteelPolyBeam : PolyBeam
	{
		public SteelPolyBeam(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
