/*
 * Moves its key down by 250 units per second each time the manager calls KeyDropTranslate; the key
 * does not move on its own.
 */
using UnityEngine;

namespace PianoProject
{
    public class PianoKeyTranslate : MonoBehaviour
    {
        /// <summary>
        /// Every key instance overwrites this in Awake, so it refers to the most recently awoken
        /// key.
        /// </summary>
        public static PianoKeyTranslate pianoKeyTranslate;

        public bool mFinal;

        public string mEndChar;

        private float mDropSpeed;

        private void Awake()
        {
            pianoKeyTranslate = this;
            mDropSpeed = 250f;
        }

        void OnEnable()
        {
        }
        public void KeyDropTranslate()
        {
            //下落
            this.transform.Translate(0,-mDropSpeed * Time.deltaTime,0);
        }
    }
}
