/*
 * A public constructor over TaperPlate, which itself adds nothing to PartBase.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class SteelTaperPlate : TaperPlate
	{
		public SteelTaperPlate(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
