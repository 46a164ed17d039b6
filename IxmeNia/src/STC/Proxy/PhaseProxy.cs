/*
 * Holds a phase's settable integer number, name and comment.
 */
namespace IxmeNia.STC.Proxy
{
    public interface PhaseProxy
    {
        int number { get; set; }

        string name { get; set; }

        string comment { get; set; }
    };
}
