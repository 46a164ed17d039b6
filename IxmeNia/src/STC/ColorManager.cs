/*
 * Forwards color lookups to the native layer: a class level yields a uint color, and a color
 * yields the index of a similar class.
 */
namespace IxmeNia.STC
{
    public class ColorManager
    {
        public uint GetClassColor(int classLevel)
        {
            return IFWrapper.Native.getClassColor(classLevel);
        }

        public int FindSimilarClass(uint srcColor)
        {
            return IFWrapper.Native.findSimilarClass(srcColor);
        }

        internal ColorManager() { }
    }
}
