/*
 * A Plate subtype with a public constructor and no members of its own.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class SteelPlate : Plate
	{
		public SteelPlate(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
