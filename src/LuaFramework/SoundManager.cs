/*
 * Declares an empty manager type derived from Manager, with no members of its own.
 */
using UnityEngine;

namespace LuaFramework
{
    public class SoundManager : Manager
    {

    }
}
