/*
 * Gives get and set access to a bolt group's comment and four separate user property strings.
 */
namespace IxmeNia.STC.Proxy
{
    // 螺栓用户属性接口
    public interface BoltGroupUserAttributesProxy
    {
        string Comment { get; set; }
        string UserProp1 { get; set; }
        string UserProp2 { get; set; }
        string UserProp3 { get; set; }
        string UserProp4 { get; set; }
    }
}
