/*
 * Another Beam subtype that has a public constructor and no members of its own.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class ConcretePadFoot : Beam
	{
		public ConcretePadFoot(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
