/*
 * A Beam subtype that adds only a public constructor over Beam's protected one.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class ConcreteBeam : Beam
	{
		public ConcreteBeam(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
