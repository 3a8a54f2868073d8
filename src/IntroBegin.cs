/*
 * StartGame replaces the current scene with the scene named MainMenu; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroBegin : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	
	}

	void StartGame(){
		SceneManager.LoadScene ("MainMenu");
	}

}
