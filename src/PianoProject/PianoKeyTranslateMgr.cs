/*
 * Moves all falling keys from a single Update. While the song is running and dropping is enabled,
 * every key in PianoMessagement's list moves down one frame's step, and the mover component is
 * added on first use. StopKeyDrop is called when a key touches the bottom, and StartKeyDrop at
 * song start and after each correct hit. Because of this, all keys pause and resume together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PianoProject
{
    public class PianoKeyTranslateMgr : MonoBehaviour
    {
        public static PianoKeyTranslateMgr pianoKeyTranslateMgr;
        PianoMessagement pianoMessagement;
        public bool mIsSphereDrop;
        void Start()
        {
            pianoKeyTranslateMgr = this;
            pianoMessagement = GameObject.Find("GangQin").GetComponent<PianoMessagement>();
        }
        void Update()
        {
            if (pianoMessagement.mIsStartSong && mIsSphereDrop)
            {
                int keyRemainNum = pianoMessagement.mKeyList.Count;

                //all keys every frame to do something

                if (keyRemainNum != 0)
                {
                    List<Transform> keys = pianoMessagement.mKeyList;
                    for (int i = 0; i < keyRemainNum; ++i)
                    {
                        keys[i].gameObject.GetOrAddComponent<PianoKeyTranslate>().KeyDropTranslate();
                    }
                }
            }
        }

        public bool StopKeyDrop(GameObject _obj)
        {
            return mIsSphereDrop = false;
        }

        public bool StartKeyDrop()
        {
            return mIsSphereDrop = true;
        }

    }

    public static class UnityEngineExtention
    {
        /// <summary>
        /// Returns the existing component, or adds one; each key gets its PianoKeyTranslate on the
        /// first frame it moves.
        /// </summary>
        public static T GetOrAddComponent<T>(this GameObject mb) where T : Component
        {
            T result = mb.GetComponent<T>();
            if (null == result)
            {
                result = mb.AddComponent<T>();
            }
            return result;
        }
    }
}
