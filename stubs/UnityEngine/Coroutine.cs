/*
 * Stands in for Unity's Coroutine: a routine that Engine resumes each frame, or once its
 * WaitForSeconds has passed in game time.
 */
using System.Collections;

namespace UnityEngine
{
    public class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        float resumeTime;
        int resumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due
        {
            get { return Time.frameCount >= resumeFrame && Time.time >= resumeTime; }
        }

        // Runs to the next yield; false once the routine has ended.
        internal bool Step()
        {
            if (!routine.MoveNext())
            {
                return false;
            }
            resumeFrame = Time.frameCount + 1;
            resumeTime = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
            return true;
        }
    }
}
