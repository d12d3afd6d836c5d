// Stand-in for the engine's scene loading (UnityEngine.SceneManagement).
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Application.LoadLevel (sceneBuildIndex);
		}
	}
}
