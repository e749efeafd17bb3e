/*
 * Static helpers that load a scene by enum name, by index or by string, plus a completion counter
 * kept in PlayerPrefs. SceneCompletedUpdateSelectionScene raises "NumberOfUnlockScenes" by one
 * only the first time the current level's name is marked 1, so finishing the same level again does
 * not raise the count.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class SceneLoader {
	
	
	public	SceneToLoad sceneToLoad;
	public	SceneToLoad currentScene;
	public	SceneToLoad lastScene;
	
	public static void LoadScene(SceneToLoad loadThisScene)
	{
		SceneManager.LoadScene (loadThisScene.ToString());
	}
	public static void LoadScene (int sceneNumber)
	{
		if (Application.loadedLevel > 3) {
			
		}	
		SceneManager.LoadScene (sceneNumber);
	}
	public static void LoadScene(string sceneName)
	{
		if (Application.loadedLevel > 3) {
			
			}
		SceneManager.LoadScene (sceneName);
	}
    public static void SceneCompletedUpdateSelectionScene()
    {
        if(PlayerPrefs.GetInt(Application.loadedLevelName) != 1)
        {
            PlayerPrefs.SetInt("NumberOfUnlockScenes", PlayerPrefs.GetInt("NumberOfUnlockScenes") + 1);
            PlayerPrefs.SetInt(Application.loadedLevelName, 1);
        }
    }

}
