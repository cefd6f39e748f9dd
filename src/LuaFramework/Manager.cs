/*
 * Base manager; its constructor, Start and Update are empty.
 */
using UnityEngine;

namespace LuaFramework {
    public class Manager : Base, IManager {
        public Manager() {
        }

        void Start() {
        }

        void Update() {
        }
    }
}
