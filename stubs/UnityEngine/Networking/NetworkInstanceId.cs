// Stand-in for the Unity engine's networking: the id of a networked object.
namespace UnityEngine.Networking
{
    public struct NetworkInstanceId
    {
        public NetworkInstanceId(uint value)
        {
            Value = value;
        }

        public uint Value { get; }
    }
}
