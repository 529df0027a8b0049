// Stand-in for Unity's scene manager (not Unity's code): the build list that the player gives it,
// and loads done at the end of the current frame.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static List<(string name, Action build)> buildList = new List<(string, Action)>();
        internal static int current = -1, pending = -1;

        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }
        public static void LoadScene(string sceneName) { pending = buildList.FindIndex(s => s.name == sceneName); }

        /// <summary>Drops the old scene's objects and pending invokes, builds the new one, and wakes it.</summary>
        internal static void Load(int index)
        {
            pending = -1;
            current = index;
            PlayerLoop.objects.Clear();
            PlayerLoop.invokes.Clear();
            PlayerLoop.building = true;
            buildList[index].build();
            PlayerLoop.building = false;
            PlayerLoop.AwakeActive();
            Console.WriteLine("> scene " + index + " " + buildList[index].name);
        }
    }
}
