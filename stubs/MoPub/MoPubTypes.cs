// Stand-in for the MoPub Unity SDK's MoPubAdPosition and MoPubMediationSetting types.
public enum MoPubAdPosition
{
    BottomCenter
}

public class MoPubMediationSetting
{
}
