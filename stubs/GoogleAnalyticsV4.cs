// Stand-in for the Google Analytics plugin, a service that is not rebuilt: the component that the
// game looks up on the object "GAv4". It sends nothing.
public class GoogleAnalyticsV4 : UnityEngine.MonoBehaviour { }
