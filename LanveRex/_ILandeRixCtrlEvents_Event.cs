namespace LanveRex
{
    /// <summary>
    /// The managed face of the control's event source, served by _ILandeRixCtrlEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.ComEventInterface(typeof(_ILandeRixCtrlEvents), typeof(_ILandeRixCtrlEvents_EventProvider))]
    public interface _ILandeRixCtrlEvents_Event
    {
    }
}
