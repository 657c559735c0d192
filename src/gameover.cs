/*
 * Runs the game-over scene. Start reads the last score from PlayerPrefs, merges it into a stored
 * top-three table and adds it to a running total. It then saves these back as strings, fills the
 * labels and spawns one prop chosen by the stored moster value. OnGUI draws a skinned button that
 * loads page1 and a texture beside each rank label.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class gameover : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.skin = mygui;
		
		// The button sits at the lower right and is sized from the screen width. Example at
		// 1000x600: x = 800 - 100 = 700, y = 504 - 83 = 421, and the size is 200 by 83.
		if (GUI.Button(new Rect(Screen.width*4/5-Screen.width / 10, (Screen.height*4.2f/5)-Screen.width/12, Screen.width/5, Screen.width/12), string.Empty))
		{
			
			Application.LoadLevel("page1");
		}
		
		// GUI.color tints what is drawn after it, so the rank textures below draw at 70 percent
		// opacity.
		float alpha = 0.7F;
		Color orgColor = GUI.color;
		orgColor.a = alpha;
		GUI.color = orgColor;
		
		
		// GUIText positions are viewport fractions with y pointing up, so (1 - y) * height turns
		// them into GUI pixels with y pointing down. The offsets shift each texture to the left of
		// its label and slightly up.
		GUI.DrawTexture(new Rect(Screen.width * (Rank1Label.transform.position.x-0.15f), (1-Rank1Label.transform.position.y-0.029f)*Screen.height, Screen.width/39, Screen.width/30), gold1);
		GUI.DrawTexture(new Rect(Screen.width * (Rank1Label.transform.position.x-0.15f), (1-Rank2Label.transform.position.y-0.029f)*Screen.height, Screen.width/39, Screen.width/30), gold2);
		GUI.DrawTexture(new Rect(Screen.width * (Rank1Label.transform.position.x-0.15f), (1-Rank3Label.transform.position.y-0.029f)*Screen.height, Screen.width/39, Screen.width/30), gold3);
		

		
	}

	public virtual void Start()
	{
		score = UnityBuiltins.parseInt(PlayerPrefs.GetString("score"));
		// Missing keys are seeded with "0" and saved first, so the reads below never get an empty
		// string.
		if (PlayerPrefs.GetString("rank1")==string.Empty)PlayerPrefs.SetString("rank1","0");
		if (PlayerPrefs.GetString("rank2")==string.Empty)PlayerPrefs.SetString("rank2","0");
		if (PlayerPrefs.GetString("rank3")==string.Empty)PlayerPrefs.SetString("rank3","0");
		if (PlayerPrefs.GetString("total")==string.Empty)PlayerPrefs.SetString("total","0");
		PlayerPrefs.Save();
		
		rank1 = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank1"));
		rank2 = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank2"));
		rank3 = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank3"));
		
		total = UnityBuiltins.parseInt(PlayerPrefs.GetString("total"));
		
		rank[1] = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank1"));
		rank[2] = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank2"));
		rank[3] = UnityBuiltins.parseInt(PlayerPrefs.GetString("rank3"));

		// Inserts the score into the sorted top three. A score strictly greater than a slot shifts
		// the lower slots down one, while a tie leaves the slot as it is. Example: ranks 50, 30,
		// 10 with score 40 become 50, 40, 30.
		if (score > rank1)
		{
			rank3 = rank2;
			rank2 = rank1;
			rank1 = score;
		}
		else if (score > rank2)
		{
			rank3 = rank2;
			rank2 = score;
		}
		else if (score > rank3)
		{
			rank3 = score;
		}
		// Values are stored as strings, matching how they are read above, and total grows by this
		// score on every visit.
		PlayerPrefs.SetString("rank1", rank1 + string.Empty);
		PlayerPrefs.SetString("rank2", rank2 + string.Empty);
		PlayerPrefs.SetString("rank3", rank3 + string.Empty);
		PlayerPrefs.SetString("total", (total+score) + string.Empty);
		PlayerPrefs.Save();
		
		ScoreLabel.text = "SURVIVAL DISTANCE\n"+score+" m";
		Rank1Label.text = rank1+" m";
		Rank2Label.text = rank2+" m";
		Rank3Label.text = rank3+" m";
		
		// Font size scales with screen width; for example, it is 40 on a 1240-pixel-wide screen.
		ScoreLabel.guiText.fontSize = Screen.width / 31;
		Rank1Label.guiText.fontSize = Screen.width / 31;
		Rank2Label.guiText.fontSize = Screen.width / 31;
		Rank3Label.guiText.fontSize = Screen.width / 31;
		
		
		// moster picks the prop: 1 spawns OilPrefab1 plus explosion, 2 to 8 spawn Ghost1 to
		// Ghost7, and 9 or 10 spawn OilPrefab2 plus explosion. Any other value spawns nothing.
		if (PlayerPrefs.GetString("moster") == "1")
		{
			UnityEngine.Object.Instantiate(OilPrefab1, new Vector3(0, -3.2f, 0), OilPrefab1.rotation);
			UnityEngine.Object.Instantiate(explosion, new Vector3(0, -2.77f, 2), transform.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "2")
		{
			UnityEngine.Object.Instantiate(Ghost1, new Vector3(0, -3.2f, 0), Ghost1.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "3")
		{
			UnityEngine.Object.Instantiate(Ghost2, new Vector3(0, -3.2f, 0), Ghost2.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "4")
		{
			UnityEngine.Object.Instantiate(Ghost3, new Vector3(0, -3.2f, 0), Ghost3.rotation);
		}	
		if (PlayerPrefs.GetString("moster") == "5")
		{
			UnityEngine.Object.Instantiate(Ghost4, new Vector3(0, -3.2f, 0), Ghost4.rotation);
		}		
		if (PlayerPrefs.GetString("moster") == "6")
		{
			UnityEngine.Object.Instantiate(Ghost5, new Vector3(0, -3.2f, 0), Ghost5.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "7")
		{
			UnityEngine.Object.Instantiate(Ghost6, new Vector3(0, -3.2f, 0), Ghost6.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "8")
		{
			UnityEngine.Object.Instantiate(Ghost7, new Vector3(0, -3.2f, 0), Ghost7.rotation);
		}
		if (PlayerPrefs.GetString("moster") == "9")
		{
			UnityEngine.Object.Instantiate(OilPrefab2, new Vector3(0, -2.77f, 4.2f), OilPrefab2.rotation);
			UnityEngine.Object.Instantiate(explosion, new Vector3(0, -2.77f, 2), transform.rotation);
		}	
		if (PlayerPrefs.GetString("moster") == "10")
		{
			UnityEngine.Object.Instantiate(OilPrefab2, new Vector3(0, -2.77f, 4.2f), OilPrefab2.rotation);
			UnityEngine.Object.Instantiate(explosion, new Vector3(0, -2.77f, 2), transform.rotation);
		}	
			
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
		// Chooses the store address by platform: Android gets one and every other platform gets
		// the other.
		if (Application.platform == RuntimePlatform.Android)
		{
			StoreUrl = "https://play.google.com/store/apps/details?id=com.example.runner";
		}
		else
		{
			StoreUrl = "https://itunes.apple.com/app/example-runner/id000000000?mt=8";
		}
	}

	public GUISkin mygui;

	public GUIText ScoreLabel;
	
	public GUIText Rank1Label;

	public GUIText Rank2Label;

	public GUIText Rank3Label;

	public Texture2D gold1;
	
	public Texture2D gold2;
	
	public Texture2D gold3;
	
	public Transform Ghost1;
	
	public Transform Ghost2;
	
	public Transform Ghost3;
	
	public Transform Ghost4;
	
	public Transform Ghost5;
	
	public Transform Ghost6;
	
	public Transform Ghost7;
	
	public Transform OilPrefab1;
	
	public Transform OilPrefab2;
	
	public Transform oil3;
	
	public int rank1;
	
	public int rank2;
	
	public int rank3;
	
	public int total;
	
	public GameObject btnSound;
	
	public UnityScript.Lang.Array rank = new UnityScript.Lang.Array();
	
	public int score;
	
	public GameObject explosion;
	
	public string StoreUrl;
}
