// Stands in for Unity's UnityEngine.SceneManagement, which can't be had here.
using System;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string loadedScene;
    public static Action<string> onLoad;

    /// <summary>
    /// Loads at once here, unlike Unity, which loads next frame.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        Engine.objects.ForEach(Object.Destroy);
        loadedScene = sceneName;
        onLoad(sceneName);
    }
}
