/*
 * Binds the Controller base to the native controller name Plugin_Proxy_Main for subclasses.
 */
namespace IxmeNia.STC
{
    public class ModelController : Controller
    {
        protected ModelController() : base("Plugin_Proxy_Main") { }
    }
}
