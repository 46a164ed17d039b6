/*
 * Exposes an object's read-only Number with settable prefix, start value, postfix,
 * manual-numbering and fixing flags.
 */
namespace IxmeNia.STC.Object3D
{
    public interface INumberable
    {
        string Number { get; }

        string NumberPrefix { get; set; }
        int NumberStart { get; set; }
        string NumberPostfix { get; set; }
        bool IsManualNumber { get; set; }
        bool NumberFixed { get; set; }
        bool PrebuiltNumberFixed { get; set; }
    }
}
