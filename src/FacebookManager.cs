using UnityEngine;
using Facebook.Unity;

public class FacebookManager : MonoBehaviour
{
	// Reference to the FacebookManager which is a singleton
	private static FacebookManager instance;

	public static FacebookManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(FacebookManager)) as FacebookManager;
			}
			return instance;
		}
	}

	//initializes the Facebook SDK, then activates the app
	public void InitFB()
	{
		if (!FB.IsInitialized)
		{
			FB.Init(InitCallback);
		}
		else
		{
			FB.ActivateApp();
		}
	}

	private void InitCallback()
	{
		if (FB.IsInitialized)
		{
			FB.ActivateApp();
		}
		else
		{
			Debug.Log("Failed to Initialize the Facebook SDK");
		}
	}
}
