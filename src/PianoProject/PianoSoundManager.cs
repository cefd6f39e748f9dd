/*
 * Plays note clips for the piano buttons. Awake adds the component's own AudioSource. Start then
 * picks one of four clip sets assigned in the inspector by instrument and stores it in a static
 * array. PlaySoundHelper plays the clip at the button index on that single source, replacing any
 * clip still playing.
 */
using UnityEngine;

namespace PianoProject
{
    public class PianoSoundManager : MonoBehaviour
    {
        public static PianoSoundManager soundManager;

        public AudioClip[] m_audioClipsA;

        public AudioClip[] m_audioClipsB;

        public AudioClip[] m_audioClipsC;

        public AudioClip[] m_audioClipsD;

        /// <summary>
        /// Static, so the last SoundClipSetting call from any instance decides the clips used by
        /// all.
        /// </summary>
        static AudioClip[] SoundClips;      //AudioSource组件的音源

        AudioSource audioSource;            //AudioSource组件

        private void Awake()
        {
            soundManager = this;

            audioSource = this.gameObject.AddComponent<AudioSource>();
            audioSource.loop = false;
            audioSource.playOnAwake = false;
        }
        void Start()
        {
            SoundClipSetting(ESoundType.GangQin);
        }

        /// <summary>
        /// 设置音源的类型
        /// </summary>
        /// <param name="_type"></param>
        public void SoundClipSetting(ESoundType _type)
        {
            // Any other ESoundType value leaves the current set unchanged.
            switch (_type)
            {
                case ESoundType.GangQin:
                    SoundClips = m_audioClipsA;
                    break;
                case ESoundType.MuQin:
                    SoundClips = m_audioClipsB;
                    break;
                case ESoundType.GuZheng:
                    SoundClips = m_audioClipsC;
                    break;
                case ESoundType.JiTa:
                    SoundClips = m_audioClipsD;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 根据按键索引播放音乐
        /// </summary>
        /// <param name="_index"></param>
        public void PlaySoundHelper(int _index)
        {
            // The index must fall within the selected set; the buttons pass 0 to 6.
            audioSource.clip = SoundClips[_index];
            audioSource.Play();
        }
    }
}
