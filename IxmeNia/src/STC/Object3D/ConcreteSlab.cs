/*
 * A Plate subtype whose public constructor wraps Plate's protected one.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class ConcreteSlab : Plate
	{
		public ConcreteSlab(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
