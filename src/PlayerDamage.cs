/*
 * Each positive hit lowers the shared health and restarts a timer whose remaining seconds set the
 * opacity of a full-screen damage texture. Once health is 20 or less, a hit disables aiming and
 * firing, saves the score and high score, and shows the interstitial requested in Start.
 */
using UnityEngine;

public class PlayerDamage : MonoBehaviour 
{
	public AudioClip painSound;
	public AudioClip die;
	
	public GUISkin mySkin;
	
	private GameObject radar;
		
	public Texture damageTexture;
	
	private float time;
	private float alpha;
	
	ScoreManager scoreManager;
	
	public MouseLock rotateController;
	
	public GameObject fireButton;
	
	bool deathAds;
	
	AdPlacementSample adSample;
	
	// Use this for initialization
	void Start () 
	{
		alpha = 0;
		scoreManager = GameObject.Find ("ScoreManager").GetComponent<ScoreManager>();
		adSample = GameObject.Find ("AdManger").GetComponent<AdPlacementSample>();
		adSample.RequestInterstitial ();
	}
		
	// Update is called once per frame
	void Update () 
	{
		if(time>0)
		{
			time-=Time.deltaTime;
		}
		alpha = time;
	}

	void PlayerHit(int damage)
	{
		// Health is checked before this hit's damage is taken, so at 25 health a 10-damage hit
		// only drops it to 15, and the next hit runs this branch.
		if(GameController.maxHealth<=20)
		{
			if(!deathAds)
			{
				// The flag keeps the full-screen ad and the score's saving to once per component.
				deathAds = true;
				adSample.ShowAdmobIntertitial();
				int total = PlayerPrefs.GetInt ("Score");
				total += scoreManager.currentScore;
				PlayerPrefs.SetInt ("Score",total);						
			}
			rotateController.enabled = false;
			fireButton.SetActive(false);
			
			int highS = PlayerPrefs.GetInt ("High Score");
			// A missing key also reads as 0, so the first result is stored whatever its value.
			if(highS==0)
			{
				PlayerPrefs.SetInt ("High Score",scoreManager.currentScore);
			}
			else
			{
				if(scoreManager.currentScore>highS)
				{
					PlayerPrefs.SetInt ("High Score",scoreManager.currentScore);
				}
			}
			
			audio.PlayOneShot(die);						
		}
		if(damage>0)
		{
			GameController.maxHealth -=damage;
			
			if(MainMenu.isSound)
			{
				audio.PlayOneShot(painSound, 1/audio.volume);
			}
			time = 2;
		}
	}
		
	void OnGUI () 
	{
		GUI.skin = mySkin;
		GUI.color = new Color(1f, 1f, 1f, alpha);
	    GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), damageTexture);	
	}
}
