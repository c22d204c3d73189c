// Stand-in for the game: src/ imports these libraries' namespaces and uses nothing from them.
namespace InControl
{
    public class InputManager
    {
    }
}

namespace DG.Tweening
{
    public class DOTween
    {
    }
}
