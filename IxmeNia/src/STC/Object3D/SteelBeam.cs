/*
 * A Beam subtype with a public constructor and all behaviour inherited from Beam.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class SteelBeam : Beam
	{
		public SteelBeam(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
