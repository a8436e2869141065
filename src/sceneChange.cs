/*
 * Small components that each switch to a scene by name. Most load a fixed scene from Start, button
 * handlers load one from StartPush, and a few choose the scene from saved PlayerPrefs values or a
 * timer. Application.LoadLevel replaces the current scene, while LoadLevelAdditive adds the named
 * scene to the one already open. Every name passed must match a scene in the build.
 */
using UnityEngine;

public class scene2modoru : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
public class sceneZendadex : MonoBehaviour {
	void Start () {
		// Loading from Start means that any scene holding this component moves on as soon as it
		// starts.
		Application.LoadLevel ( "07.Fujiikumityo" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneZendadex2he : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "07.Fujiikumityomae２" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneZendadex3he : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "07.Fujiikumityomae3" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneFujiigo : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "07.Fujiikumityogo" );
	}
}
public class sceneFujiistart : MonoBehaviour {
	/// <summary>
	/// StartPush is public and takes no parameters, so a UI Button's OnClick event can call it.
	/// </summary>
	public void StartPush () {
		Application.LoadLevel ( "07.Fujiikumityomae" );
	}
}
public class sceneOP1 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Application.LoadLevel ( "0-1-3-1story" );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneOP2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Application.LoadLevel ( "0-1-3-2story" );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneOP3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Application.LoadLevel ( "0-1-3-3story" );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneOP4 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Application.LoadLevel ( "0-1-3-4story" );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneOPtaitoruhe : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Application.LoadLevel ( "0-1.Opening" );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
public class scenePowetgo : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// The current scene stays loaded, so its objects keep running alongside the new scene's
		// objects.
		Application.LoadLevelAdditive ( "10.tekikatyouato" );
	}
}
public class scenePowetzidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "10tekikatyou" );
	}
}
public class sceneaikawaninzyutu : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1-2-1.option" );
	}
}
public class scenearimaatosaigo : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "11.ari-ma-atosaigo" );
	}
}
public class scenearimaatosaigo2 : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "11.ari-ma-atosaigo2" );
	}
}
public class scenearimatozidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "11.ari-ma-kanpai" );
	}
}
public class scenebomamae : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "11.ari-ma-" );
	}
}
public class scenebossgo2 : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "05.ringkaisi" );
	}
}
public class scenebutyoustart : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "08.butyosikenmae" );
	}
}

public class scenebutyouzidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "08.butyosiken" );
	}
}
public class sceneending : MonoBehaviour {
	void Update () {
		// Update runs every frame, so the load is requested again on each frame until the scene
		// change takes effect.
		Application.LoadLevel ( "12.Ending" );
	}
}
public class sceneending2 : MonoBehaviour {
	void Update () {
		Application.LoadLevel ( "12.Endroll" );
	}
}
public class sceneendingplus : MonoBehaviour {
	void Start () {
		// This adds the same scene that sceneending2 loads by replacing the current one, so the
		// current scene stays on screen.
		Application.LoadLevelAdditive ( "12.Endroll" );
	}
}
public class scenehatisukestart : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "09.hathisukemeirei" );
	}
}
public class scenehissatu : MonoBehaviour {
	void Update () {
		// An unset kyara reads as 1, which selects the second branch. Only a value of 2 or more
		// picks the first scene.
		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		if (kyara > 1) {
		Application.LoadLevel ( "08.butyohissatutani" );
		}else{
		Application.LoadLevel ( "08.butyohissatu" );
		}
	}
}
public class scenekitasenmuzidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "11.ari-ma-atosenmu" );
	}
}
public class scenekiyakuhe : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1.規約" );
	}
}
public class scenelustkarataitol : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "0-1.Opening" );
	}
}
public class scenemihomae : MonoBehaviour {
	public void StartPush () {
		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		
		// kyara below 2, including the default of 1 when it is unset, selects the first scene. Any
		// value of 2 or more selects the second.
		if (kyara < 2) {
			Application.LoadLevel ( "09.mihomae" );
		}else {
			Application.LoadLevel ( "09.mihomae2" );
		}
	}
}
public class scenemihoowari : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "09.mihogo" );
	}
}
public class scenemihozidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "09.miho" );
	}
}
public class sceneninmuboss : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "01.初業務命令" );
	}
}
public class sceneninmusentakuzidou : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "0-5任務選択" );
	}
	// Update is called once per frame
	void Update () {

	}
}
public class sceneninnzyutuvellarex : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1-2-2.option" );
	}
}
public class scenenomikai : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "06.nomikai" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class scenenomikai2 : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "06.nomikaikannpai２" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class scenenomikaimae : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "06.nomikaikannpai" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class scenenomikaipush : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "06.nomikai" );
	}
	// Update is called once per frame
	void Update () {
		
	}
}
public class sceneoptionhe : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1-2.option" );
	}
}
public class scenepowetgohe : MonoBehaviour {
	void Start () {
		Application.LoadLevel ( "10tekikatyougo2" );
	}
}
public class sceneriset : MonoBehaviour {
	public void StartPush () {
		int makesuu = PlayerPrefs.GetInt ("makesuu", 0);
		
		// makesuu selects one of three scenes: 2 or more, exactly 1, or 0 and below. An unset key
		// reads as 0 and takes the last branch.
		if (makesuu > 1) {
			Application.LoadLevel ( "0-6.Gameover2" );
		}else if( makesuu < 2 && makesuu > 0 )  {
			Application.LoadLevel ( "0-6.Gameover1" );
		}else {
			Application.LoadLevel ( "0-6.Gameover" );
		}
	}
}
public class sceneseisakusya : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1-2-3.seisakusya" );
	}
}
public class scenetaitoru0 : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "0-1.Opening2kaime" );
	}
}
public class scenetaitoru0zidou : MonoBehaviour {
	public float time;
	
	// Update is called once per frame
	void Update () {
		// This adds scaled deltaTime, so the load never happens while Time.timeScale is 0. The
		// public field's Inspector value acts as a head start.
		time += Time.deltaTime;
		
		
		if (time > 4) {
			
			Application.LoadLevel ( "0-1.Opening" );
		}
		
	}
}
public class scenetekikatyomae : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "10tekikatyoumae" );
	}
}
public class scenetyouhitu : MonoBehaviour {
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
public class scinearimaatosyatyou : MonoBehaviour {
	void Start () {
		int kyara = PlayerPrefs.GetInt ("kyara", 1);
		// This follows the same kyara split: below 2, including an unset key, loads the first
		// scene.
		if (kyara < 2) {
		Application.LoadLevel ( "11.ari-ma-ato" );
		}else{
		Application.LoadLevel ( "11.ari-ma-atotani" );
		}
	}
}
public class scinehatakeyamamae : MonoBehaviour {
	public void StartPush () {
		Application.LoadLevel ( "06.nomikaimae" );
	}
}
public class socialrendou : MonoBehaviour {
	public void StartPush () {
		// Pressing the button passes a fixed message and link to SocialConnector.Share.
		SocialConnector.Share("燃えるぜ！！Android２Dアクションゲーム「サラリーマン忍者」君は８人の敵を倒せるか！！","http://share.example/game");
	}
	void Update () {
		
	}
}
public class taitoruhe : MonoBehaviour {
	public float time;
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime;
		// This writes men back to 1 on every frame before the load. rusifadamage raises that same
		// value from 6 to 7.
		PlayerPrefs.SetInt ( "men", 1 );
		
		if (time > 4) {
			Application.LoadLevel ( "0-1.Opening2kaime" );
		}
		
	}
}
