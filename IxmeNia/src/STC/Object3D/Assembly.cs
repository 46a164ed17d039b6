/*
 * A PreBuilt subtype whose only member passes scene and id to PreBuilt.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class Assembly : PreBuilt
	{
		public Assembly(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
