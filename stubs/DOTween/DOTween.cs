// Stand-in for DOTween: CS_TimeSpawnerScript imports the namespace DG.Tweening and calls nothing
// from it. A namespace with no type is not seen from another assembly, so it holds one internal
// marker.
namespace DG.Tweening
{
    internal static class Imported { }
}
