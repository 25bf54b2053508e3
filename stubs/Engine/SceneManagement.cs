// Stand-in for the Unity engine, written for this project (not the real engine): the scripts only
// name this namespace in a using; nothing in it is called.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
