/*
 * Shows a full-screen splash image, asks the ad object named "AdManger" for a banner at start, and
 * after three seconds starts the loading indicator and loads the "MainMenue" scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameSplash : MonoBehaviour {

    public Texture splash;

    private AdPlacementSample adSample;
    private float xCentre = Screen.width/2;
    private float yCentre = Screen.height/2;

    void Start()
    {
       adSample = GameObject.Find("AdManger").GetComponent<AdPlacementSample>();
       adSample.RequestBanner();
        // Invoke finds LoadMenuScene by its name string, so renaming the method stops the scene
        // change.
        Invoke("LoadMenuScene", 3f);
    
    }
    void OnGUI()
    {
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), splash, ScaleMode.StretchToFill);
    }

    void LoadMenuScene()
    {
        StartCoroutine(Load());
        Application.LoadLevel("MainMenue");
    }

    IEnumerator Load() {
   	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    Handheld.StartActivityIndicator();
  	yield return new WaitForSeconds(0);
	
    }
}
