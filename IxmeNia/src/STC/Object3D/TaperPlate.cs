/*
 * A PartBase subtype with only a protected constructor, so only subclasses create instances.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class TaperPlate : PartBase
	{
		protected TaperPlate(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
