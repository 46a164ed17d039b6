/*
 * A PolyBeam subtype that adds only a constructor passing scene and id.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class ConcretePanel : PolyBeam
	{
		public ConcretePanel(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
