// Stand-in for Unity's MonoBehaviour and WaitForSeconds: a coroutine runs up to its first yield, a WaitForSeconds
// resumes it that many seconds later on a timer, and it stops once its object is deactivated. As in Unity, script
// code runs one call at a time: Awake, Start and each coroutine step hold the MainThread lock.
using System;
using System.Collections;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static readonly object MainThread = new object();
        public GameObject gameObject;

        public void StartCoroutine(IEnumerator routine)
        {
            // Any yield other than WaitForSeconds ends the coroutine here; Unity resumes it next
            // frame.
            if (gameObject.activeSelf && routine.MoveNext() && routine.Current is WaitForSeconds)
            {
                Task.Delay(TimeSpan.FromSeconds(((WaitForSeconds)routine.Current).seconds)).ContinueWith(t =>
                {
                    lock (MainThread)
                    {
                        StartCoroutine(routine);
                    }
                });
            }
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
