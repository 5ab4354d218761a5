// Plain stand-ins for the ad plug-in: no ads are shown. The old ball controllers find these
// components by name on their adMob object and enable them.
public class AdMobPlugin : UnityEngine.MonoBehaviour
{
}

public class AdMobPluginMockup : UnityEngine.MonoBehaviour
{
}
