namespace LanveRex
{
    /// <summary>
    /// The coclass interface: it carries ILandeRixCtrl's Guid, so `new LandeRixCtrl()` creates a
    /// LandeRixCtrlClass through COM.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("639DEDF8-3AF5-404D-ABD7-EE8CA4BCF9B1")]
    [System.Runtime.InteropServices.CoClass(typeof(LandeRixCtrlClass))]
    public interface LandeRixCtrl : ILandeRixCtrl, _ILandeRixCtrlEvents_Event
    {
    }
}
