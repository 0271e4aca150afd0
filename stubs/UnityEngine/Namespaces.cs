// Stand-in for Unity namespaces that the game's scripts import and never use. A namespace with no
// type is not seen from another assembly, so each holds one internal marker.
namespace UnityEngine.SceneManagement
{
    internal static class Imported { }
}

namespace UnityEngine.PlayerLoop
{
    internal static class Imported { }
}
