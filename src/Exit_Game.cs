/*
 * Exposes _Quit, which ends the running player through Application.Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Exit_Game : MonoBehaviour {
	public void _Quit(){
	
				Application.Quit ();
		}
}
