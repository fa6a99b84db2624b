/*
 * Video action codes stored as short, with Unknown set to -1.
 */
namespace SellaRen.Enums
{
    public enum VideoAction : short
    {
        Unknown = -1,
        DisplayLiveVideo = 1,
        DisplayVideoClip = 2,
        GotoPreset = 3
    }
}
