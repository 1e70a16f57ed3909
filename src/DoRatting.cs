/*
 * Fetches remote ad and rating settings in two steps and stores them in PlayerPrefs for other code
 * to read. A first plist is downloaded from up to three server URLs in turn and parsed into a map
 * from SBR number to a second URL. The entry for GameData.Instance.SBR, or "53" when that key is
 * absent, is then downloaded and parsed. Each known key of that second plist, or a built-in
 * fallback for a missing key, is written to PlayerPrefs, and didSBRFinish is set to 1 last. A
 * failed first download writes the same fallbacks through setDefaultValuesIfWrongURL.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using UnityEngine.UI;

public class DoRatting : MonoBehaviour {
	/// <summary>
	/// Latest first-stage request; replaced on each retry.
	/// </summary>
	WWW www;
	/// <summary>
	/// Which of the three server URLs is being tried: StartRatting resets it to 1 and each failure
	/// raises it, so 2 and 3 pick the next URL and 4 ends the retries.
	/// </summary>
	int optionCounter;
	/// <summary>
	/// Parsed first plist: SBR number to the URL of its settings plist.
	/// </summary>
	Dictionary<string, string> ratingDictionary = new Dictionary<string,string>();
	/// <summary>
	/// Parsed second plist, the settings handed to getAdsInformation.
	/// </summary>
	Dictionary<string, string> finalRatingDictionary = new Dictionary<string,string>();

	public void Awake () {
		// Keeps the object, and any coroutine it runs, alive across scene loads; Start then
		// handles the extra copies that appear when a scene holding this object loads again.
		DontDestroyOnLoad (gameObject);
	}
	void Start () {
		GameObject[] result = GameObject.FindGameObjectsWithTag ("SBR");
		// Every object tagged SBR after the first one found is deactivated; if this instance is
		// one of them, the activeInHierarchy check in StartRatting keeps it from starting a
		// download.
		if (result.Length > 1) {
			for (int i = 1; i < result.Length; i++) {
				result[i].SetActive(false);
			}
		} 
		StartRatting ();
	}

	public void StartRatting(){
		// Restarts the URL sequence at serverUrl1.
		optionCounter = 1;
		// StartCoroutine needs an active object, and a deactivated duplicate must not fetch.
		if (gameObject.activeInHierarchy)
			StartCoroutine (startRatting (GameData.Instance.serverUrl1));
	}

	IEnumerator startRatting (string url) {

		www = new WWW(url);

		yield return www;
		
		// A null or empty error means the download completed, so its text goes on to the second
		// stage.
		if (String.IsNullOrEmpty(www.error)){
			StartCoroutine(startRattingToSelectedSBR(www));
			Debug.Log ("--->> Ratting 1st Success  <<---");
		}
		else{
			Debug.Log (www.error);
			// Trace: serverUrl1 fails, counter becomes 2 and serverUrl2 is tried; that fails,
			// counter 3, serverUrl3; a third failure gives 4 and no further request.
			optionCounter++;
			if (optionCounter == 2) {
				StartCoroutine (startRatting (GameData.Instance.serverUrl2));
			} else if (optionCounter == 3) {
				StartCoroutine (startRatting (GameData.Instance.serverUrl3));
			} 
			Debug.LogError ("All SBR URLs are WRONG");
			// Fallback settings are written on every failed attempt, so PlayerPrefs hold usable
			// values while a retry is pending; a later success overwrites each of these keys.
			setDefaultValuesIfWrongURL ();
		}

	}

	IEnumerator startRattingToSelectedSBR (WWW www) {

		// The first plist is expected to map SBR numbers to URLs.
		ratingDictionary = manipulateXMLString (www.text);

		// Used when the configured SBR has no entry.
		string mySBR = "53";

		if (ratingDictionary.ContainsKey (GameData.Instance.SBR)) {
			mySBR = GameData.Instance.SBR;

		} 

		Debug.LogError ("Your SBR# is: \t" + mySBR);

		// If neither key exists, this indexer throws KeyNotFoundException and the coroutine ends
		// with nothing written.
		string url = ratingDictionary [mySBR];
		WWW wwwFinal = new WWW (url);
		yield return wwwFinal;

		// A failed second download writes nothing, so PlayerPrefs keep their earlier values and
		// this run does not set didSBRFinish.
		if (String.IsNullOrEmpty (wwwFinal.error)) {

			finalRatingDictionary = manipulateXMLString (wwwFinal.text);

			Debug.Log ("--->> Ratting 2nd Success  <<---");
		
			Debug.LogError ("Final PLIST IS: \t" + wwwFinal.text);

			getAdsInformation (finalRatingDictionary);

		}

	}

	/// <summary>
	/// Reads each setting from the parsed plist, falling back to a fixed default for each missing
	/// key, and stores it under the matching SharedPreferences key. Integer settings go through
	/// int.Parse, which throws on a non-numeric value and stops the method before the remaining
	/// writes and the didSBRFinish flag. Returns true whenever it completes.
	/// </summary>
	bool getAdsInformation (Dictionary<string, string> dictionary) {

		int CB, AL, AM;

		if (dictionary.ContainsKey ("CB")) {

			CB = int.Parse (dictionary ["CB"]);
			Debug.Log ("CB is in the PLIST");

		} else {
			CB = 2; // default 2;
			Debug.LogError ("CB is not in the PLIST or plist is null");
		}

		if (dictionary.ContainsKey ("AL")) {

			AL = int.Parse (dictionary ["AL"]);
			Debug.Log ("AL is in the PLIST");

		} else {
			AL = 1; // default 1;
			Debug.LogError ("AL is not in the PLIST or plist is null");
		}

		if (dictionary.ContainsKey ("AM")) {

			AM = int.Parse (dictionary ["AM"]);
			Debug.Log ("AM is in the PLIST");

		} else {
			AM = 3; // default 3;
			Debug.LogError ("AM is not in the PLIST or plist is null");
		}

		// The three ad-network numbers are stored before the IDs and counters, so a parse failure
		// further down still leaves these written.
		PlayerPrefs.SetInt (SharedPreferences.CB, CB);
		PlayerPrefs.SetInt (SharedPreferences.AL, AL);
		PlayerPrefs.SetInt (SharedPreferences.AM, AM);

		//getting IDS

		string al_id, unity_id, adMob_id, cb_id, cb_sig;

		// A missing ID falls back to the value configured in GameData.
		if (dictionary.ContainsKey ("AL_ID")) {
			
			al_id = dictionary ["AL_ID"];
			Debug.Log ("AL_ID is in PLIST.");
		} else {
			al_id = GameData.Instance.applovinSDKKey;
			Debug.LogError ("AL_ID is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("UnityAds_ID")) {
			
			unity_id = dictionary ["UnityAds_ID"];
			Debug.Log ("UnityAds_ID is in PLIST.");
		} else {
			unity_id = GameData.Instance.unityAdID;
			Debug.LogError ("UnityAds_ID is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("Admob_ID_FullScreen")) {
			
			adMob_id = dictionary ["Admob_ID_FullScreen"];
			Debug.Log ("Admob_ID_FullScreen is in PLIST.");
		} else {
			adMob_id = GameData.Instance.adMobId;
			Debug.LogError ("Admob_ID_FullScreen is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("CB_ID")) {
			
			cb_id = dictionary ["CB_ID"];
			Debug.Log ("CB_ID is in PLIST.");
		} else {
			cb_id = GameData.Instance.chartboostAppId;
			Debug.LogError ("CB_ID is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("CB_SIG")) {
			
			cb_sig = dictionary ["CB_SIG"];
			Debug.Log ("CB_SIG is in PLIST.");
		} else {
			cb_sig = GameData.Instance.chartboostAppSignature;
			Debug.LogError ("CB_SIG is not in PLIST or plist is null.");
		}

		PlayerPrefs.SetString (SharedPreferences.AppLovin_ID, al_id);
		PlayerPrefs.SetString (SharedPreferences.UnityAds_ID, unity_id);
		PlayerPrefs.SetString (SharedPreferences.AdMobInterstitial_ID, adMob_id);
		PlayerPrefs.SetString (SharedPreferences.Chartboost_ID, cb_id);
		PlayerPrefs.SetString (SharedPreferences.Chartboost_SIG, cb_sig);
	
		Debug.Log ("AL_ID is: \t" + al_id);
		Debug.Log ("UNITYID is: \t" + unity_id);
		Debug.Log ("ADMOBID is: \t" + adMob_id);
		Debug.Log ("CB_ID is: \t" + cb_id);
		Debug.Log ("CB_SIG is: \t" + cb_sig);

		//getting restrictive counter values

		int  videoCounter, rateCounter, alertafterno, socounter, removeAdsPopup;
		string canrate, sbr_text, showthreeAds;

		if (dictionary.ContainsKey ("videoAdCounter")) {
			videoCounter = int.Parse (dictionary ["videoAdCounter"]);
			Debug.Log ("videoAdCounter is in PLIST.");
		} else {
			videoCounter = 5; // default 5;
			Debug.LogError ("videoAdCounter is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("rateCounter")) {

			rateCounter = int.Parse (dictionary ["rateCounter"]);
			Debug.Log ("rateCounter is in PLIST.");
		} else {
			rateCounter = 9; // default 9;
			Debug.LogError ("rateCounter is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("alertcounterafterno")) {

			alertafterno = int.Parse (dictionary ["alertcounterafterno"]);
			Debug.Log ("alertcounterafterno is in PLIST.");
		} else {
			alertafterno = 9; // default 9;
			Debug.LogError ("alertcounterafterno is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("SOcounter")) {

			socounter = int.Parse (dictionary ["SOcounter"]);
			Debug.Log ("SOcounter is in PLIST.");
		} else {
			socounter = 5; // default 5;
			Debug.LogError ("SOcounter is not in PLIST or plist is null.");
		}

		// CanRate_ and showThreeAds are kept as strings, defaulting to "NO".
		if (dictionary.ContainsKey ("CanRate_")) {


			canrate = dictionary ["CanRate_"];
			Debug.Log ("CanRate_ is in PLIST.");
		} else {
			canrate = "NO"; // default NO;
			Debug.LogError ("CanRate_ is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("Rate_text")) {

			sbr_text = dictionary ["Rate_text"];
			Debug.Log ("Rate_text is in PLIST.");
		} else {
			sbr_text = "Leave us a review its a big part for us";
			Debug.LogError ("Rate_text is not in PLIST or plist is null.");
		}

		if (dictionary.ContainsKey ("showThreeAds")) {

			showthreeAds = dictionary ["showThreeAds"];
			Debug.Log ("showThreeAds is in PLIST.");
		} else {
			showthreeAds = "NO"; // default NO;
			Debug.LogError ("showThreeAds is not in PLIST or plist is null.");
		}


		if (dictionary.ContainsKey ("AdsPopUpCounter")) {

			removeAdsPopup = int.Parse (dictionary ["AdsPopUpCounter"]);
			Debug.Log ("RemoveAds Popup is in PLIST.");
		} else {
			removeAdsPopup = 10; // default 10
			Debug.LogError ("RemoveAds Popup is not in PLIST or plist is null.");
		}

		// These defaults match setDefaultValuesIfWrongURL; a change to one belongs in the other
		// too.
		PlayerPrefs.SetInt (SharedPreferences.videoAdCounter, videoCounter);
		PlayerPrefs.SetInt (SharedPreferences.rateCounter, rateCounter);
		PlayerPrefs.SetInt (SharedPreferences.alertcounterafterno, alertafterno);
		PlayerPrefs.SetInt (SharedPreferences.SOcounter, socounter);
		PlayerPrefs.SetString (SharedPreferences.canRate, canrate);
		PlayerPrefs.SetString (SharedPreferences.SBR_text, sbr_text);
		PlayerPrefs.SetString (SharedPreferences.showThreeAds, showthreeAds);
		PlayerPrefs.SetInt (SharedPreferences.RemoveAdsPopup, removeAdsPopup);

		Debug.LogError ("> RateCounter:\t"+PlayerPrefs.GetInt(SharedPreferences.rateCounter));
		Debug.LogError ("> AlertCounterafterno:\t"+PlayerPrefs.GetInt(SharedPreferences.alertcounterafterno));
		Debug.LogError ("> VideoAdCounter:\t"+PlayerPrefs.GetInt(SharedPreferences.videoAdCounter));
		Debug.LogError ("> CanRate :\t"+PlayerPrefs.GetString(SharedPreferences.canRate));
		Debug.LogError ("> Rate_TEXT:\t"+PlayerPrefs.GetString(SharedPreferences.SBR_text));
		Debug.LogError ("> SOCounter :\t"+PlayerPrefs.GetInt(SharedPreferences.SOcounter));
		Debug.LogError ("> ShowthreeAds :\t"+PlayerPrefs.GetString(SharedPreferences.showThreeAds));

		// Set only here, after every value above has been stored, so 1 marks a completed remote
		// load.
		PlayerPrefs.SetInt (SharedPreferences.didSBRFinish, 1);

		return true;
	}

	/// <summary>
	/// Parses a flat plist by splitting on the opening key, string and integer tags rather than
	/// with an XML parser. Each piece then starts with one element's text followed by its closing
	/// tag: a piece with &lt;/key&gt; gives a key, one with &lt;/string&gt; or &lt;/integer&gt;
	/// gives a value, and other value types are ignored. Keys and values are paired by position, so
	/// they must alternate one to one.
	/// </summary>
	Dictionary<string ,string> manipulateXMLString (string xmlFile) {

		List<string> keyList = new List<string> ();
		List<string> valueList = new List<string> ();
		Dictionary<string ,string> returnDictionary = new Dictionary<string,string> ();
		string key = string.Empty;
		string value = string.Empty;

		// Example: "<key>CB</key><integer>2</integer></dict>" splits into "", "CB</key>" and
		// "2</integer></dict>", giving key CB and value 2.
		string[] pieces = xmlFile.Split (new string[]{ "<key>", "<string>", "<integer>" },StringSplitOptions.None);
		foreach (string s in pieces) {
			if (s.Contains("</key>")) {
				key = s.Replace ("</key>", string.Empty);
				key = key.Trim ();
				keyList.Add (key);
			} 
			if (s.Contains ("</string>")) {
				// The last value of the dict is followed by </dict> and more, so the text is cut
				// at the first closing tag instead of removing one tag.
				if (s.Contains("</dict>")) {
					int ind = s.IndexOf ("</");
					string val = s;
					if (ind >= 0) {

						val = val.Substring (0, ind);
						val = val.Trim ();
						valueList.Add (val);
					}
				} else{
					value = s.Replace ("</string>", string.Empty);
					value = value.Trim ();
					valueList.Add (value);
				}
			} else if (s.Contains ("</integer>")) {
				if (s.Contains ("</dict>")) {
					int ind = s.IndexOf ("</");
					string val = s;
					if (ind > 0) {
					
						val = val.Substring (0, ind);
						val = val.Trim ();
						valueList.Add (val);
					}
				} else {
					value = s.Replace ("</integer>", string.Empty);
					value = value.Trim ();
					valueList.Add (value);
				} 
			}
		}

		// With more keys than values, valueList[i] throws ArgumentOutOfRangeException; a repeated
		// key makes Add throw ArgumentException.
		for (int i = 0; i < keyList.Count; i++) {
			returnDictionary.Add (keyList [i], valueList [i]);
		}
		return returnDictionary;
	}

	/// <summary>
	/// Writes the same fallback values getAdsInformation uses for missing keys, with the IDs from
	/// GameData, but leaves didSBRFinish untouched.
	/// </summary>
	void setDefaultValuesIfWrongURL () {

		PlayerPrefs.SetString (SharedPreferences.AppLovin_ID, GameData.Instance.applovinSDKKey);
		PlayerPrefs.SetString (SharedPreferences.UnityAds_ID, GameData.Instance.unityAdID);
		PlayerPrefs.SetString (SharedPreferences.AdMobInterstitial_ID, GameData.Instance.adMobId);
		PlayerPrefs.SetString (SharedPreferences.Chartboost_ID, GameData.Instance.chartboostAppId);
		PlayerPrefs.SetString (SharedPreferences.Chartboost_SIG, GameData.Instance.chartboostAppSignature);

		PlayerPrefs.SetInt (SharedPreferences.videoAdCounter, 5);
		PlayerPrefs.SetInt (SharedPreferences.rateCounter, 9);
		PlayerPrefs.SetInt (SharedPreferences.alertcounterafterno, 9);
		PlayerPrefs.SetInt (SharedPreferences.SOcounter, 5);
		PlayerPrefs.SetInt (SharedPreferences.RemoveAdsPopup, 10);

		PlayerPrefs.SetString (SharedPreferences.canRate, "NO");
		PlayerPrefs.SetString (SharedPreferences.SBR_text, "Leave us a review its a big part for us");
		PlayerPrefs.SetString (SharedPreferences.showThreeAds, "NO");

		PlayerPrefs.SetInt (SharedPreferences.CB, 2);
		PlayerPrefs.SetInt (SharedPreferences.AL, 1);
		PlayerPrefs.SetInt (SharedPreferences.AM, 3);

		Debug.LogError ("Default VideoAdCount is: \t" + PlayerPrefs.GetInt (SharedPreferences.videoAdCounter));
		Debug.LogError ("Default RateCOunter is: \t" + PlayerPrefs.GetInt (SharedPreferences.rateCounter));
		Debug.LogError ("Default AlertAfterNO is: \t" + PlayerPrefs.GetInt (SharedPreferences.alertcounterafterno));
		Debug.LogError ("Default SOCounter is: \t" + PlayerPrefs.GetInt (SharedPreferences.SOcounter));
		Debug.LogError ("Default CANRATE is: \t" + PlayerPrefs.GetString (SharedPreferences.canRate));
		Debug.LogError ("Default SBR_Text is: \t" + PlayerPrefs.GetString (SharedPreferences.SBR_text));
		Debug.LogError ("Default ShowThreeAds is: \t" + PlayerPrefs.GetString (SharedPreferences.showThreeAds));

		Debug.LogError ("Default AL_ID is: \t" + PlayerPrefs.GetString (SharedPreferences.AppLovin_ID));
		Debug.LogError ("Default UNITYID is: \t" + PlayerPrefs.GetString (SharedPreferences.UnityAds_ID));
		Debug.LogError ("Default ADMOBID is: \t" + PlayerPrefs.GetString (SharedPreferences.AdMobInterstitial_ID));
		Debug.LogError ("Default CB_ID is: \t" + PlayerPrefs.GetString (SharedPreferences.Chartboost_ID));
		Debug.LogError ("Default CB_SIG is: \t" + PlayerPrefs.GetString (SharedPreferences.Chartboost_SIG));

	}

}
