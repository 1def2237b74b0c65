/*
 * Checks every frame for an Escape key press, then quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class QuitScript : MonoBehaviour {

	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){

			Application.Quit();
		}
	}
}
