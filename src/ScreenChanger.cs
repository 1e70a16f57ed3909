/*
 * Loads the named scene through Application.LoadLevel, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ScreenChanger : MonoBehaviour {
  
	public void LoadScene(string name)
	{
		Application.LoadLevel (name);
	}
}
