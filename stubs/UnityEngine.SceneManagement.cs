// A plain stand-in for the Unity engine's scene manager, which does not run here.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene { public int buildIndex; }

public static class SceneManager
{
    public static Action[] builders;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.Clear();
        active.buildIndex = sceneBuildIndex;
        builders[sceneBuildIndex]();
    }
}
