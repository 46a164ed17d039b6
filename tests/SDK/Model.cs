using IFWrapper;
using IxmeNia.Geometry;
using IxmeNia.STC;
using Xunit;

// The stand-in's model is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxmeNia.Tests.SDK
{
    static class Model
    {
        public const string H = "H300*150*6.5*9";

        public static Document Doc { get { return STC.STC.Document; } }

        /// <summary>Opens a fresh document on the stand-in and gives its focused scene.</summary>
        public static Scene Open()
        {
            WrapperInterface.OpenDocument("/tmp/sdk-tests/model.ixm");
            return Doc.FocusedScene;
        }

        public static Vec3 P(double x, double y, double z) { return new Vec3(x, y, z); }
    }
}
