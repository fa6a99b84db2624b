/*
 * License trigger codes numbered 1 to 5, e.g. activate from demo or change the license count.
 */
namespace SellaRen.Licensing {
    public enum VideoTriggerCodes {
        ActivateFromDemo = 1,
        IncreaseNumberOfLicenses = 2,
        DecreaseNumberOfLicenses = 3,
        SetNumberOfLicenses = 4,
        ExtendTrialPeriod = 5
    }
}
