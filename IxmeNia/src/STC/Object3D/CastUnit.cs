/*
 * A PreBuilt subtype that adds only a scene-and-id constructor.
 */
namespace IxmeNia.STC.Object3D
{
	public unsafe class CastUnit : PreBuilt
	{
		public CastUnit(Scene _scene, long _id) : base(_scene, _id) { }
	}
}
