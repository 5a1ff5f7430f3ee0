/*
 * Draws the in-game HUD and menus with Unity's immediate-mode GUI, rebuilt on every OnGUI call.
 * The static maxHealth holds the live health value. Above zero and unpaused, a pause button and
 * health bar show. At zero or below, a game-over overlay offers restart or the menu. Pausing
 * freezes time, mutes audio and disables aiming and firing, and every way out of an overlay sets
 * Time.timeScale back to 1.
 */
using UnityEngine;
using System.Collections;
public class GameController : MonoBehaviour
{
    public GUISkin guiSkin;
    public Texture healthBGTexture;
    public Texture healthFGTexture;
    public Texture stopGameTexture;
    public MouseLock rotateController;
    public GameObject fireButton;
    public GameObject rotationStick;
    /// <summary>
    /// Static so other scripts can read and set it; static values outlive Application.LoadLevel,
    /// which is why the buttons below reset them alongside each reload.
    /// </summary>
    public static bool isPause =  false;
    public static bool isHealthFall = false;
	public static float reduceHealth = 0.21f;
	public static int maxHealth = 100;

    private ScoreManager scoreManager;

    public float clockFGMaxWidth;

    public  float currentHealth ;
    private float startTime ;
    private int btnHealthX;
    private int btnHealthY;
    private int btnHealthWidth;
    private int btnHealthHeight;
    private bool isPlayerDie;
    private bool loadLevel;

	void Start ()
    {
        startTime = 10;
        clockFGMaxWidth = healthFGTexture.width;
        currentHealth = 100;
        // Bar sizes scale with screen height: at 1080 pixels the frame is 358 by 46 and sits 21
        // pixels from the top-left corner.
        btnHealthWidth = (int)(Screen.height * 0.332f);
        btnHealthHeight = (int)(Screen.height * 0.043f);
        btnHealthX = (int)(Screen.height * 0.020f);
        btnHealthY = (int)(Screen.height * 0.020f);
        // Only "OFF" mutes; any other stored value, including the empty string returned for a
        // missing key, gives full volume.
        string sound = PlayerPrefs.GetString("SoundStatus");
        if (sound == "OFF")
        {
            AudioListener.volume = 0;
        }
        else
        {
            AudioListener.volume = 1;
            
        }

        scoreManager = GameObject.Find("ScoreManager").GetComponent<ScoreManager>();
    
	}// end of Start()

    void OnGUI()
    {
		// The guiSkin style index picks each button's art; index 3 reloads the current level and
		// index 4 loads level 1.
		if(maxHealth <= 0)
		{
			AudioListener.volume = 0;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),stopGameTexture);
			if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.2f),""
				, guiSkin.customStyles[3]))
			{
				Application.LoadLevel(Application.loadedLevel);
				// The level load finishes after this frame, so these resets still run, and without
				// them the surviving static would reopen this overlay in the new scene.
				maxHealth = 100;
				isPause = false;
				Time.timeScale = 1;
			}
			
			if (GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.2f), ""
				, guiSkin.customStyles[4]))
			{
				Application.LoadLevel(1);
				isPause = false;
				maxHealth = 100;
				Time.timeScale = 1;
			}
		}
	
        if (isPause)
        {
            AudioListener.volume = 0;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), stopGameTexture);
            if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.2f), ""
                , guiSkin.customStyles[4]))
            {

                StartCoroutine(Load());           
                Application.LoadLevel(1);
                isPause = false;
				maxHealth = 100;
                Time.timeScale = 1;
            }

               
            if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.2f), ""
                , guiSkin.customStyles[3]))
            {
                Application.LoadLevel(Application.loadedLevel);
                isPause = false;
				maxHealth = 100;
                Time.timeScale = 1;
            }

             

            if (GUI.Button(new Rect(Screen.width * 0.7f, Screen.height * 0.42f, Screen.width * 0.2f, Screen.height * 0.2f), ""
                , guiSkin.customStyles[2]))
            {
                rotateController.enabled = true;
               	fireButton.SetActive(true);
				isPause = false;
                string sound = PlayerPrefs.GetString("SoundStatus");
                // Volume returns only for "ON" or an unset key, so a player who muted sound in
                // settings stays muted after resuming.
                if (sound == "ON" || sound == "")
                {
                    AudioListener.volume = 1;
                }
                Time.timeScale = 1;
            }// end of resume
        }
        if (!isPause && maxHealth > 0)
        {
	
             if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height *0.05f, Screen.width * 0.1f, Screen.height * 0.1f), ""
                , guiSkin.customStyles[5]))
             {
                 isPause = true;
                 rotateController.enabled = false;
                 fireButton.SetActive(false);
                 // Ads are shown, and the next one requested, only outside the Windows editor.
                 if (Application.platform != RuntimePlatform.WindowsEditor)
                 {
                     StartApp.StartAppWrapper.showAd();
                     StartApp.StartAppWrapper.loadAd();
                 
                 }
                 // A zero timeScale halts time-based updates, but OnGUI keeps running, so the
                 // overlay buttons still respond.
                 Time.timeScale = 0;
                 AudioListener.volume = 0;
             }//end of pause

             // Width is health as a fraction of 100 times the frame width, divided by 1.23: at
             // height 1080 and health 50, 0.5 * 358 / 1.23 is about 145.5 pixels.
             float width;
             if (maxHealth == 100)
             {
                 currentHealth = maxHealth;
                 width = ((currentHealth / 100) * btnHealthWidth) / 1.23f;


             }
             else
             {
                 currentHealth = maxHealth;
                 width = ((currentHealth / 100) * btnHealthWidth) / 1.23f;


             }

             // The fill is drawn first, so the frame texture drawn next paints over it.
             GUI.DrawTexture(new Rect(Screen.height * 0.059f, btnHealthY + (btnHealthY * 1.8f), width, btnHealthHeight - (btnHealthHeight * 1.6f)), healthFGTexture);
             GUI.DrawTexture(new Rect(btnHealthX, btnHealthY, btnHealthWidth, btnHealthHeight), healthBGTexture);

         }// end of if 


     }// end of On Gui

   /// <summary>
   /// Turns on the large handheld activity indicator and yields once; nothing here stops the
   /// indicator again.
   /// </summary>
   IEnumerator Load() {
   		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
    	Handheld.StartActivityIndicator();
  		yield return new WaitForSeconds(0);
	
   }
// end of Script Here.
}// end of class here.
