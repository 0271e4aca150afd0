// Stand-in for Unity's Input System message value: the value an input action sends with its
// message (OnMove carries a Vector2). Not Unity: the host program makes it.
namespace UnityEngine.InputSystem
{
    public class InputValue
    {
        readonly object value;

        public InputValue(object value) { this.value = value; }

        public TValue Get<TValue>() where TValue : struct => value is TValue v ? v : default;
    }
}
