/*
 * Turns the score string into falling key objects. One second after Start it copies the score from
 * PianoEventMessage and sets the boss damage step from the note count. OnStart plays the intro
 * sounds and runs a coroutine that spawns one key per note, each waiting until the previous key
 * has fallen far enough. Each key is named by its note character and added to PianoMessagement's
 * key list, which sets the order in which keys must be hit. When the last note spawns, the
 * coroutine flags the end of the score.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PianoProject
{
    public class PianoGetSong : MonoBehaviour
    {
        [HideInInspector]
        public string mSongString;

        PianoMessagement pianoMessagement;

        string mSingName;       //名字
        int mIndex;             //索引
        float mbetweenKey;      //键之间间隔
        Vector3 mStartPos;      //已知对应的位置
        GameObject mLoadObj;    //键预设体对象

        bool mIsFirst = true;

        void Start()
        {
            pianoMessagement = GameObject.Find("GangQin").GetComponent<PianoMessagement>();

            // The coroutine reads mSongString, so OnStart must run after this call;
            // PianoMessagement calls OnStart six seconds after its own delayed start.
            LeanTween.delayedCall(1f, () =>
            {
                mSongString = PianoEventMessage.MusicScore;
                string songString = mSongString.Replace(" ", string.Empty);
                float length = songString.Length;
                // Only spaces are removed, so every other character counts, '0' included: a
                // 25-character score gives 5, so every five correct hits remove one boss health
                // segment.
                pianoMessagement.mMinusBlood = length / 5;
            });
        }

        public void OnStart()
        {
            StartCoroutine(WaitDistance());
            //播放 召唤花精灵的声音
            int index = MySoundManager.PlaySound("Scenes/MaxGames/MaxGame01/Sounds/MaxGame0101");
            float soundLength = MySoundManager.GetSoundLength(index);

            LeanTween.delayedCall(soundLength, () =>
            {
                // 打花怪的声音
                MySoundManager.PlaySound("Scenes/Levels/Level01/Sounds/HuaYuanBoss02");
            });
        }


        IEnumerator WaitDistance()
        {
            for (int i = 0; i < mSongString.Length; i++)
            {
                mSingName = mSongString[i].ToString();
                // Codes other than space and '0' pick a start position by subtracting 49: '1' maps
                // to mStartPos[0] and '3' (51) maps to mStartPos[2].
                mIndex = mSongString[i];
                // Codes 32 and 48 are ' ' and '0'. They spawn nothing, but a space still widens
                // the gap before the next key.
                if (mIndex == 32 || mIndex == 48)
                {
                    continue;
                }

                // !mIsFirst is tested first, so the first spawned key never reads index i-1. Only
                // the single character before is checked, so in "1 2" the '2' waits for a gap of
                // 120.
                if (!mIsFirst && mSongString[i - 1] == ' ')
                {
                    mbetweenKey = 120;
                }
                else
                {
                    mbetweenKey = 80;
                }

                // The first key spawns at once; later keys wait in the other branch.
                if (mIsFirst)
                {
                    mIsFirst = false;
                    mStartPos = pianoMessagement.mStartPos[mIndex - 49];
                    mLoadObj = Resources.Load<GameObject>("Scenes/MaxGames/MaxGame01/keyPrefab");
                    var pos = new Vector3(mStartPos.x, mStartPos.y + pianoMessagement.mKeyBeginHeight, mStartPos.z);
                    mLoadObj = Instantiate(mLoadObj, pos, Quaternion.identity);
                    mLoadObj.name = mSingName;
                    mLoadObj.transform.SetParent(PianoMessagement.pianoMessagement.mKyeParent);
                    pianoMessagement.mKeyList.Add(mLoadObj.transform);
                }
                else
                {
                    yield return new WaitUntil(() =>
                   {
                       return mStartPos.y + 200 - mLoadObj.transform.position.y >= mbetweenKey;
                   });

                    mStartPos = pianoMessagement.mStartPos[mIndex - 49];
                    mLoadObj = Resources.Load<GameObject>("Scenes/MaxGames/MaxGame01/keyPrefab");
                    var pos = new Vector3(mStartPos.x, mStartPos.y + pianoMessagement.mKeyBeginHeight, mStartPos.z);
                    mLoadObj = Instantiate(mLoadObj, pos, Quaternion.identity);
                    mLoadObj.name = mSingName;
                    mLoadObj.transform.SetParent(PianoMessagement.pianoMessagement.mKyeParent);
                    pianoMessagement.mKeyList.Add(mLoadObj.transform);
                }

                // The last note ends the score: what follows it can only be spaces and '0', which
                // spawn no key.
                if (mSongString.TrimEnd(' ', '0').Length - 1 == i)
                {
                    PianoEventMessage.ScoreFinal = true;
                    PianoEventMessage.ScoreEndChar = mSingName;
                    Debug.Log("结束" + PianoEventMessage.ScoreEndChar);
                }
            }
        }
    }
}
