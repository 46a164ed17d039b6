/*
 * Plugin base for custom components, reporting the type string "custom".
 */
namespace IxmeNia.STC.Plugins
{
    public class CustomCompPlugin : ComponentPlugin
    {
        protected CustomCompPlugin()
        {
        }

        public override string CompType
        {
            get
            {
                return "custom";
            }
        }
    }
}
