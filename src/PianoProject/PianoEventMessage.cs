/*
 * Holds static state shared by the piano scripts: the score, whether its last key has spawned, and
 * the game's outcome.
 */
using UnityEngine;

namespace PianoProject
{
    public class PianoEventMessage : MonoBehaviour
    {
        public static string MusicScore = null; //乐谱

        public static bool IsGameFinish = false;  //游戏是否结束
        public static bool ScoreFinal = false;     //乐谱是否到尾巴了
        public static string ScoreEndChar;     //乐谱结尾Char字符

        public static bool IsVictory = false;     //是否胜利
    }
}
