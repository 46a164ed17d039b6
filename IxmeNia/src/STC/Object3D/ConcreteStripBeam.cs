/*
 * A PolyBeam subtype that has nothing beyond a scene-and-id constructor.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class ConcreteStripBeam : PolyBeam
	{
		public ConcreteStripBeam(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
