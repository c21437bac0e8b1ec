/*
 * Keeps a single background music object alive across menu scenes. In any listed menu scene it
 * instantiates musicOBJ only if no object tagged BackgroundMusic exists yet. In every other scene
 * it destroys all such objects, and it also resets timeScale to 1 on start.
 */
using UnityEngine;

[System.Serializable]
public class MusicManagerBG : MonoBehaviour {
	//using multimusic with this script
	public GameObject musicOBJ;
	private GameObject[] gos;
	
	void Start ()
	{
		Time.timeScale = 1;
		gos = GameObject.FindGameObjectsWithTag("BackgroundMusic");
		if(Application.loadedLevelName == "Menu" || Application.loadedLevelName == "Startup3" || Application.loadedLevelName == "Options"
		   || Application.loadedLevelName == "Highscores" || Application.loadedLevelName == "ChapterSelection" || Application.loadedLevelName == "PlayerSetup" 
		   || Application.loadedLevelName == "Lobby" || Application.loadedLevelName == "MultiplayerIntro" 
		   || Application.loadedLevelName == "VCIP" || Application.loadedLevelName == "Instructions")
		{
			// Any music object carried over from an earlier menu scene makes gos non-empty, so no
			// second copy is created.
			if(gos.Length <= 0 || gos == null)
			Instantiate(musicOBJ);
		}
		else
		{		
			foreach(GameObject go in gos)
				Destroy(go.gameObject);
		}
	}
}
