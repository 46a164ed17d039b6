/*
 * Plugin base for detail components, reporting type "detail"; NeedRefPoint defaults to true and
 * subclasses may override it.
 */
namespace IxmeNia.STC.Plugins
{
    public class DetailCompPlugin : ComponentPlugin
    {
        protected DetailCompPlugin()
        {
        }

        public override string CompType
        {
            get
            {
                return "detail";
            }
        }
        public virtual bool NeedRefPoint
        {
            get { return true; }
        }
    }
}
