/*
 * Stands in for Unity's MonoBehaviour: the base of the game's scripts. Engine calls their Awake,
 * Start, Update and OnTriggerEnter2D by name, as Unity does.
 */
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Time.time + time));
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            if (coroutine.Step())
            {
                Engine.coroutines.Add(coroutine);
            }
            return coroutine;
        }
    }
}
