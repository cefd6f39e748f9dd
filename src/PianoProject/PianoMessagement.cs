/*
 * Runs the piano mini-game. It sets key spawn heights for the screen width, records the piano key
 * positions, starts the song after a countdown, and judges each press against the front of the
 * falling key list. A press that matches the front key removes it, resumes dropping and sends a
 * note at the boss. A wrong press removes one player health segment. Victory comes when the last
 * score key is hit, and defeat when the player's segments run out; both set the flags in
 * PianoEventMessage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;


namespace PianoProject
{
    public class PianoMessagement : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake so other scripts can reach the scene's instance; a second instance would
        /// replace it.
        /// </summary>
        public static PianoMessagement pianoMessagement;

        public Transform mKyeParent;  //按键生成的父物体
        public Transform mKongLongTra;  //恐龙的位置

        [Range(80, 200)]
        public float mKeyBetween = 200;       //键的两个之间距离

        /// <summary>
        /// Keys in spawn order, where index 0 is the next key to hit. PianoGetSong appends keys,
        /// and a correct press removes the front one.
        /// </summary>
        public List<Transform> mKeyList = new List<Transform>();  //按键列表

        public bool mIsStartSong = false;       //是否开启音乐

        /// <summary>
        /// Filled in OnStart from the pianoKey children in child order, so child order decides
        /// which note character maps to which position.
        /// </summary>
        public Vector3[] mStartPos;     //7个键的起始位置

        public float mMinusBlood;       //每次按错时扣除的血量

        public float mKeyBeginHeight;   //按键下落的起始高度
        float mKeyInterval;             //按照下落的距离

        Vector3 mDinosaurPos;       //恐龙的位置
        float mXueLiangNumber;      // 累计血量的值

        Transform mBossXueTiao;     //Boss血条
        Transform mRoleXueTiao;     //Role血条

        Animator mShiRenHua;       //食人花的Animator

        private void Awake()
        {
            pianoMessagement = this;

            mShiRenHua = GameObject.Find("Background/ShiRenHua_Boss").GetComponent<Animator>();

            //恐龙
            mKongLongTra = transform.Find("GqPanel/exhibition/boss/dinosaur");

            Transform baseResist = transform.Find("BaseResists");

            mBossXueTiao = transform.Find("HP-value/XueTiao_Boss");
            mRoleXueTiao = transform.Find("HP-value/XueTiao_Role");


            //下落速度
            if (Screen.width <= 860)
            {
                // Widths up to 860 start keys 200 above the start line, widths from 861 to 1950
                // use 400, and wider screens use 300 with the 1280 trigger set.
                mKeyBeginHeight = 200;
                mKeyInterval = 280;

                // Activates the bottom trigger set for this width band.
                baseResist.Find("860").gameObject.SetActive(true);
            }
            else if (Screen.width > 860 && Screen.width <= 1280)
            {
                mKeyBeginHeight = 400;
                mKeyInterval = 500;


                baseResist.Find("1280").gameObject.SetActive(true);
            }
            else if (Screen.width > 1280 && Screen.width <= 1950)
            {
                mKeyBeginHeight = 400;
                mKeyInterval = 1000;

                baseResist.Find("1950").gameObject.SetActive(true);
            }
            else
            {
                mKeyBeginHeight = 300;
                mKeyInterval = 500;

                baseResist.Find("1280").gameObject.SetActive(true);
            }
        }

        void Start()
        {
            // OnStart runs one second after Start, and keys begin to spawn six seconds after that.
            LeanTween.delayedCall(1f, () =>
            {
                OnStart();
            });
        }

        void OnStart()
        {
            //获取基准位置
            GameObject go = GameObject.Find("GangQin");
            // Searches the whole GangQin hierarchy, so the first object named pianoKey that is
            // found is used.
            Transform trans = FindGameObjectWithName(go, "pianoKey").transform;
            RectTransform[] rectTrans = new RectTransform[trans.childCount];
            mStartPos = new Vector3[trans.childCount];

            for (int i = 0; i < trans.childCount; ++i)
            {
                rectTrans[i] = trans.GetChild(i) as RectTransform;
                // z is set to 0; keys spawn at these x and y values, raised by mKeyBeginHeight.
                mStartPos[i]= new Vector3(rectTrans[i].position.x, rectTrans[i].position.y, 0);
            }

            PianoGetSong pianoGetSong = GameObject.Find("GqPanel").GetComponent<PianoGetSong>();

            // The wait is two seconds, then the countdown animation and sound play, then four more
            // seconds pass before keys spawn and dropping starts.
            LeanTween.delayedCall(2f, () =>
            {
                Transform countDown = transform.Find("CountDown");
                countDown.GetComponent<Animator>().Play("countdown");
                countDown.GetComponent<AudioSource>().Play();
                LeanTween.delayedCall(4f, () =>
                {
                    // mIsStartSong is set last; the drop manager moves keys only while both it and
                    // mIsSphereDrop are true.
                    pianoGetSong.OnStart();
                    PianoKeyTranslateMgr.pianoKeyTranslateMgr.StartKeyDrop();
                    this.mIsStartSong = true;
                });
            });
        }


        public void MinKeyBtnOnClick(GameObject _obj)
        {
            // Presses are ignored before the song starts, after it ends, or when no spawned key is
            // waiting.
            if (mIsStartSong && this.mKeyList.Count > 0)
            {
                Transform firstKey = this.mKeyList[0];       //获取第一个元素

                //如果匹配
                if (firstKey.name == _obj.name)
                {
                    //播放点击对应的花朵动画
                    _obj.transform.GetChild(0).GetComponent<Animator>().Play("QiSeHua_Ui2");
                    // The key is hidden now and destroyed only after the 0.5 s tween. It is
                    // removed from mKeyList in this same call, so it is never judged or moved
                    // again.
                    firstKey.gameObject.SetActive(false);
                    LeanTween.move(firstKey.gameObject, new Vector3(firstKey.position.x, 165, 0), 0.5f).setOnComplete(() =>
                    {
                        Destroy(firstKey.gameObject);
                    });

                    // A correct hit resumes dropping if a key reaching the bottom trigger had
                    // stopped it.
                    PianoKeyTranslateMgr.pianoKeyTranslateMgr.StartKeyDrop();

                    //如果到了乐谱的结束
                    // Every key has spawned once ScoreFinal is set, so the last key is the only one
                    // left; an earlier key of the same name is not the end.
                    if (PianoEventMessage.ScoreFinal && firstKey.name == PianoEventMessage.ScoreEndChar && this.mKeyList.Count == 1)
                    {
                        // Stops judging at once; the victory flags are set 0.6 s later.
                        mIsStartSong = false;

                        LeanTween.delayedCall(0.6f, () =>
                        {
                            PianoEventMessage.IsGameFinish = true;
                            PianoEventMessage.IsVictory = true;
                            mBossXueTiao.gameObject.SetActive(false);
                        });
                    }

                    // The note texture is loaded by the pressed button's name, so each button name
                    // must match a material name under MaterialNoteTexture.
                    FlowerAttackBoos(_obj.transform, _obj.name);

                    // The key is removed last, so the Count == 1 check above still counts it.
                    this.mKeyList.Remove(firstKey);
                }
                //不匹配    
                else
                {
                    // A wrong press leaves the front key in place, so the same key can be tried
                    // again.
                    mShiRenHua.CrossFade("Boss_gongji", 0.2f);

                    //玩家扣血
                    DestroyImmediate(mRoleXueTiao.GetChild(mRoleXueTiao.childCount - 1).gameObject);

                    // DestroyImmediate removes the segment at once, so childCount already includes
                    // this hit; a wrong press with one segment left ends the game.
                    if (mRoleXueTiao.childCount <= 0)
                    {
                        mIsStartSong = false;
                        PianoEventMessage.IsGameFinish = true;
                        PianoEventMessage.IsVictory = false;

                        // On defeat, every spawned key under the shared key parent is hidden.
                        for (int i = 0; i < firstKey.transform.parent.childCount; ++i)
                        {
                            firstKey.transform.parent.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search: it checks obj itself, then each child's name before descending into
        /// that child, and returns the first match or null.
        /// </summary>
        public static GameObject FindGameObjectWithName(GameObject obj, string name)
        {
            if (null == obj)
            {
                return null;
            }
            GameObject _tempObj = null;

            if (obj.name == name)
            {
                return obj;
            }
            for (int i = 0; i < obj.transform.childCount; i++)
            {
                if (obj.transform.GetChild(i).name == name)
                {
                    return obj.transform.GetChild(i).gameObject;
                }
                _tempObj = FindGameObjectWithName(obj.transform.GetChild(i).gameObject, name);
                if (null != _tempObj && _tempObj.name == name)
                {
                    return _tempObj;
                }
            }

            return _tempObj;
        }

        public void FlowerAttackBoos(Transform _curTra, string _index)
        {
            // The note is created 200 units above the pressed button, under NoteParent.
            GameObject _note = Resources.Load<GameObject>("Scenes/MaxGames/MaxGame01/notePrefab");
            Transform noteParent = transform.Find("NoteParent");
            Vector3 _pos = new Vector3(_curTra.position.x, _curTra.position.y + 200, _curTra.position.z);
            _note = Instantiate(_note, _pos, Quaternion.identity, noteParent);
            var tempMat = Resources.Load<Material>("Scenes/MaxGames/MaxGame01/MaterialNoteTexture/" + _index);
            _note.GetComponent<RawImage>().texture = tempMat.mainTexture;
            mDinosaurPos = new Vector3(mKongLongTra.position.x, mKongLongTra.position.y + 120, mKongLongTra.position.z);
            // The note bounces to double size over 0.5 s and then flies to the dinosaur over 0.6
            // s; boss damage is counted only when it lands.
            LeanTween.scale(_note, new Vector3(2, 2, 1), 0.5f).setEaseOutBounce().setOnComplete(() =>
            {
                LeanTween.move(_note, mKongLongTra, 0.6f).setOnComplete(() =>
                 {
                     Destroy(_note);
                     // The hit animation plays only from idle, so a note landing during another
                     // animation shows no reaction but still counts.
                     if (mShiRenHua.GetCurrentAnimatorStateInfo(0).IsName("Boss_idle"))
                     {
                         mShiRenHua.Play("Boss_BeiGongJi");
                     }
                     mXueLiangNumber++;
                     if (mXueLiangNumber >= mMinusBlood)
                     {
                         // Subtracting keeps the remainder: with mMinusBlood at 4.6, the fifth hit
                         // reaches 5, removes a segment and leaves 0.4, so the next segment falls
                         // on the tenth hit.
                         mXueLiangNumber = mXueLiangNumber - mMinusBlood;
                         DestroyImmediate(mBossXueTiao.GetChild(mBossXueTiao.childCount - 1).gameObject);
                         // The count is taken after this removal, so the sound plays when the boss
                         // has three segments left.
                         if (mBossXueTiao.childCount == 3)
                         {
                             MySoundManager.PlaySound("Scenes/Levels/Level01/Sounds/HuaYuanBoss03");
                         }
                     }
                 });
            });
        }

    }
}
