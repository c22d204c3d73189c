// Stand-in for the Unity engine: src/ imports these namespaces and uses nothing from them.
namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}
