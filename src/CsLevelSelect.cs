/*
 * Returns to the "Main Menu" scene on Escape or when MainMenu is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CsLevelSelect : MonoBehaviour {


	void Start () {

	}


	void Update () {


		if (Input.GetKeyDown(KeyCode.Escape)){
			MainMenu();

		}
	}
		
	public void MainMenu(){

		MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
	}



}
