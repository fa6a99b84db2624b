/*
 * Two-value setting that turns zoom on or off.
 */
namespace SellaRen.Enums {
    public enum ZoomMode {
        Enabled,
        Disabled
    }
}
