// Stand-in of the Unity engine (no Unity here): sorting layers. The project settings here define
// only the "Default" layer; a renderer keeps whatever layer name the code gives it.
namespace UnityEngine
{
    public struct SortingLayer
    {
        static readonly string[] s_Names = { "Default" };
        int m_Id;

        public int id { get { return m_Id; } }
        public string name { get { return IDToName(m_Id); } }
        public int value { get { return GetLayerValueFromID(m_Id); } }
        public static SortingLayer[] layers
        {
            get
            {
                SortingLayer[] all = new SortingLayer[s_Names.Length];
                for (int i = 0; i < all.Length; i++) all[i].m_Id = i;
                return all;
            }
        }

        public static bool IsValid(int id) { return id >= 0 && id < s_Names.Length; }
        public static int NameToID(string name) { int i = System.Array.IndexOf(s_Names, name); return i < 0 ? 0 : i; }
        public static string IDToName(int id) { return IsValid(id) ? s_Names[id] : "<unknown layer>"; }
        public static int GetLayerValueFromID(int id) { return IsValid(id) ? id : 0; }
        public static int GetLayerValueFromName(string name) { return NameToID(name); }
    }
}
