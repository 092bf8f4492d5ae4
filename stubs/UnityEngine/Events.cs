// Stand-in for UnityEngine.Events: UnityAction and UnityEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { calls.Add(call); }
        /// <summary>
        /// Invokes a snapshot, so listeners added during Invoke run only next time.
        /// </summary>
        public void Invoke() { foreach (var c in calls.ToArray()) c(); }
    }
}
