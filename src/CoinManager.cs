/*
 * Mirrors the saved "Coins" count, 0 when unset, into the Text on the same object.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinManager : MonoBehaviour
{
	public static CoinManager instance;

	private Text coinsText;

	private void Awake()
	{
		instance = this;
		// The Text must be added before this component, since Awake runs as soon as the component
		// is added.
		coinsText = gameObject.GetComponent<Text>();
	}

	private void Start()
	{
		UpdateText();
	}

	//shows the coins that the store adds
	public void UpdateText()
	{
		coinsText.text = PlayerPrefs.GetInt("Coins", 0).ToString();
	}
}
