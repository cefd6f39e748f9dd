// Stand-in of the Anima2D plug-in (2D skeletal animation, not available here): a pose is a list of
// bones by path with their local transforms; PoseManager.LoadPose sets them on the bones under the
// manager's object. Nothing is skinned or drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Anima2D
{
    public class Pose : ScriptableObject
    {
        [Serializable]
        public class PoseEntry
        {
            public string path;
            public Vector3 localPosition;
            public Quaternion localRotation;
            public Vector3 localScale;
        }

        public List<PoseEntry> entries = new List<PoseEntry>();
    }

    public class PoseManager : MonoBehaviour
    {
        /// <summary>Bones missing under this object are skipped.</summary>
        public void LoadPose(Pose pose)
        {
            foreach (Pose.PoseEntry entry in pose.entries)
            {
                Transform bone = transform.Find(entry.path);
                if (bone == null) continue;
                bone.localPosition = entry.localPosition;
                bone.localRotation = entry.localRotation;
                bone.localScale = entry.localScale;
            }
        }
    }
}
