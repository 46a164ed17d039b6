namespace IxmeNia.STC.Proxy.Object3D
{
    // Proxies of the object kinds that add nothing to their base proxy: they name the kind, as the
    // live classes of the same names do.
    public interface BoltProxy : TFObjectProxy { }
    public interface AuxiliaryElementProxyBase : TFObjectProxy { }
    public interface GridProxyBase : TFObjectProxy { }
    public interface SteelBeamProxy : BeamProxy { }
    public interface SteelPlateProxy : PlateProxy { }
    public interface SteelPolyBeamProxy : PolyBeamProxy { }
    public interface ConcreteBeamProxy : BeamProxy { }
    public interface ConcretePadFootProxy : BeamProxy { }
    public interface ConcreteSlabProxy : PlateProxy { }
    public interface ConcreteStripBeamProxy : PolyBeamProxy { }
    public interface ConcretePanelProxy : PolyBeamProxy { }
    public interface AssemblyProxy : PreBuiltProxy { }
    public interface CastUnitProxy : PreBuiltProxy { }
}
