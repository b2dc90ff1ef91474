// Stand-in for Unity's UI and scene-management namespaces: the scripts only name them in using lines.
namespace UnityEngine.UI { internal static class Placeholder { } }

namespace UnityEngine.SceneManagement { internal static class Placeholder { } }
