/*
 * Catches falling keys when they reach the bottom trigger. On contact it stops all key movement,
 * plays the key's own animation, and plays the flower animation under the piano key whose name
 * matches the key's name.
 */
using UnityEngine;

namespace PianoProject
{
    public class PianoBaseResist : MonoBehaviour
    {
        Transform flower;
        void Start()
        {
            flower = GameObject.Find("GangQin/GqPanel/interaction/pianoKey").transform;
        }
        void OnTriggerEnter(Collider other)
        {
            //让组件停止运动
            PianoKeyTranslateMgr.pianoKeyTranslateMgr.StopKeyDrop(other.gameObject);
            //触发按钮键自身的动画
            other.GetComponent<Animator>().Play("huxi");
            //触发底部按钮对应的按钮花的播放动画
            flower.Find(other.gameObject.name).GetChild(0).GetComponent<Animator>().Play("QiSeHua_Ui1");
        }
    }
}
