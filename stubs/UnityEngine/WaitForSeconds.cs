/*
 * Stands in for Unity's WaitForSeconds: a coroutine yields it to wait in game time.
 */
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
