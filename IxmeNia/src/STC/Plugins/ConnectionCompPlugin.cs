/*
 * Plugin base for connection components, reporting the type string "connection".
 */
namespace IxmeNia.STC.Plugins
{
    public class ConnectionCompPlugin : ComponentPlugin
    {
        protected ConnectionCompPlugin()
        {
        }

        public override string CompType
        {
            get
            {
                return "connection";
            }
        }

        /// <summary>
        /// Both sub-count bounds default to 1, meaning exactly one sub; subclasses may override
        /// them.
        /// </summary>
        public virtual int RequiredSubsMaxCount
        {
            get { return 1; }
        }
        public virtual int RequiredSubsMinCount
        {
            get { return 1; }
        }
    }
}
