/*
 * Wires up the piano buttons. Each child of this object is taken as a button, and pressing one
 * plays the clip at its index and asks PianoMessagement to judge the pressed button. The child
 * index picks both the sound and the button passed in. The judge compares the button's name with
 * the front key's name, so names, not positions, decide whether a press is a hit.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using UnityEngine.SceneManagement;

namespace PianoProject
{
    public class PianoPlay : MonoBehaviour
    {
        List<Button> _buttonArray = new List<Button>();

        void Awake()
        {
            // Children are taken in sibling order. Each child needs a Button, because
            // BindingBtnEvent binds indices 0 to 6, and fewer than seven children would throw
            // there.
            for (int i = 0; i < transform.childCount; ++i)
            {
                _buttonArray.Add(transform.GetChild(i).GetComponent<Button>());
            }
        }

        void Start()
        {
            // Binding happens in Start, after Awake, where PianoSoundManager and PianoMessagement
            // set their static instances.
            BindingBtnEvent();
        }

        void BindingBtnEvent()
        {
            // The sound plays before the press is judged, so wrong presses are heard too.
            _buttonArray[0].onClick.AddListener(() =>
            {
                // The same index selects the clip and the button, so the clip order must follow
                // the button order.
                PianoSoundManager.soundManager.PlaySoundHelper(0);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[0].gameObject);
            });
            _buttonArray[1].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(1);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[1].gameObject);
            });
            _buttonArray[2].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(2);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[2].gameObject);
            });
            _buttonArray[3].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(3);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[3].gameObject);
            });
            _buttonArray[4].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(4);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[4].gameObject);
            });
            _buttonArray[5].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(5);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[5].gameObject);
            });
            _buttonArray[6].onClick.AddListener(() =>
            {
                PianoSoundManager.soundManager.PlaySoundHelper(6);
                PianoMessagement.pianoMessagement.MinKeyBtnOnClick(_buttonArray[6].gameObject);
            });
        }
    }
}
