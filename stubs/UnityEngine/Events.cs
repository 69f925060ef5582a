// Stand-in for Unity's UnityEngine.Events, not Unity itself: listeners added in code, called in order.
using System.Collections.Generic;

namespace UnityEngine.Events;

public delegate void UnityAction();
public delegate void UnityAction<T0>(T0 arg0);

public class UnityEvent
{
    readonly List<UnityAction> calls = new();
    public void AddListener(UnityAction _call) => calls.Add(_call);
    public void Invoke() { foreach (var c in calls.ToArray()) c(); }
}

public class UnityEvent<T0>
{
    readonly List<UnityAction<T0>> calls = new();
    public void AddListener(UnityAction<T0> _call) => calls.Add(_call);
    public void Invoke(T0 _arg0) { foreach (var c in calls.ToArray()) c(_arg0); }
}
