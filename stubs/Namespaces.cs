// Stand-in: the Unity packages UnityEngine.UI, TextMesh Pro, Unity IAP and SceneManagement, whose
// namespaces the scripts import but whose members nothing uses. A namespace reaches another
// assembly only through a type, so each holds one empty internal class.
namespace UnityEngine.UI { internal class Placeholder { } }
namespace TMPro { internal class Placeholder { } }
namespace UnityEngine.Purchasing { internal class Placeholder { } }
namespace UnityEngine.SceneManagement { internal class Placeholder { } }
