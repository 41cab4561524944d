/*
 * Draws a resolution-independent IMGUI main menu, laid out in 1024x600 units and scaled to the
 * screen. Start fades the camera in through iTween, and the fade's completion calls ChangeState(1)
 * to show the main panel. The state field chooses which panel OnGUI draws. positionX slides the
 * buttons between x=1024 and 800, fed by iTween ValueTo callbacks into newPosX. Choosing options
 * slides the buttons out, then OnComplete switches to state 2 and slides them back in.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MainMenuController : MonoBehaviour
{
	public int Swidth;
	public int Sheight;
	public int state;
	/// <summary>
	/// Starts at 1024, the right edge of the native layout, so the buttons stay offscreen until a
	/// tween moves them.
	/// </summary>
	private int positionX = 1024;
	public GUISkin newSkin;
	public float native_width = 1024;
	public float native_height = 600;
	public Texture2D logo;
	/// <summary>
	/// Static, so the value outlives Application.LoadLevel and the loaded scene can still read it.
	/// </summary>
	[System.NonSerialized] public static bool multiplayer;
	public AudioClip BTSound;
	public TextManager LocalizedText = new TextManager();
	public string Language;
	private bool banimation = true;
	private bool bsound = true;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private bool fadein;
	private bool fadeout;

	/// <summary>
	/// Named as the iTween onupdate target; each interpolated value sets where the next OnGUI draws
	/// the buttons.
	/// </summary>
	public virtual void newPosX(int newValue)
	{
		positionX = newValue;
	}

	public virtual void OnComplete()
	{
		ChangeState(2);
	}

	public virtual void Start()
	{
		Swidth = Screen.width;
		Sheight = Screen.height;
		Debug.Log("lang:" + Application.systemLanguage.ToString());
		Language = Application.systemLanguage.ToString();
		LocalizedText.LoadLanguage(Application.systemLanguage.ToString());
		iTween.CameraFadeAdd(fadeOutTexture);
		Hashtable options = new Hashtable();
		options.Add("amount", 1);
		options.Add("time", 1.2f);
		options.Add("oncomplete", "ChangeState");
		options.Add("oncompletetarget", gameObject);
		// Makes the fade completion call ChangeState(1); until then state is 0 and OnGUI draws
		// nothing.
		options.Add("oncompleteparams", 1);
		iTween.CameraFadeFrom(options);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Swidth and Sheight are read once in Start. For example, 1920x1080 gives rx=1.875 and
		// ry=1.8.
		float rx = Swidth / native_width;
		float ry = Sheight / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.skin = newSkin;
		switch (state) {
		case 1:
			GUI.DrawTexture(new Rect(192, 10, 640, 311), logo, ScaleMode.ScaleToFit, true, 0);
			MenuPrincipal();
			break;
		case 2:
			MenuOptions();
			break;
		}
	}

	public virtual void ChangeState(int st)
	{
		// The state switches at once; only positionX is animated.
		state = st;
		Hashtable options = new Hashtable();
		options.Add("from", 1024);
		options.Add("to", 800);
		// With animations off, a time of 0 makes the tween jump straight to its end value.
		options.Add("time", banimation ? 0.6f : 0f);
		options.Add("easetype", "easeOutBounce");
		options.Add("onupdatetarget", gameObject);
		options.Add("onupdate", "newPosX");
		iTween.ValueTo(gameObject, options);
	}

	public virtual void ChangeStateout()
	{
		Hashtable options = new Hashtable();
		options.Add("from", 800);
		options.Add("to", 1024);
		options.Add("time", banimation ? 0.6f : 0f);
		options.Add("easetype", "easeOutBounce");
		// Only the slide-out has a completion callback: once the buttons reach 1024, OnComplete
		// opens the options panel.
		options.Add("oncomplete", "OnComplete");
		options.Add("onupdatetarget", gameObject);
		options.Add("onupdate", "newPosX");
		iTween.ValueTo(gameObject, options);
	}

	public virtual void MenuPrincipal()
	{
		if (GUI.Button(new Rect(positionX, 280, 175, 55), LocalizedText.GetText("sologame"))) {
			if (bsound) audio.PlayOneShot(BTSound);
			Lib.test();
			multiplayer = false;
			Debug.Log("fin menu");
			Application.LoadLevel("JS");
		}
		if (GUI.Button(new Rect(positionX, 350, 175, 55), LocalizedText.GetText("multiplayer"))) {
			if (bsound) audio.PlayOneShot(BTSound);
			multiplayer = true;
			Application.LoadLevel("JS");
		}
		if (GUI.Button(new Rect(positionX, 420, 175, 55), LocalizedText.GetText("options"))) {
			if (bsound) audio.PlayOneShot(BTSound);
			ChangeStateout();
		}
		if (GUI.Button(new Rect(positionX, 490, 175, 55), LocalizedText.GetText("quit"))) {
			if (bsound) audio.PlayOneShot(BTSound);
			Application.Quit();
		}
	}

	public virtual void MenuOptions()
	{
		// At rest positionX is 800, so x=700 and each row spans x=550 to x=1000.
		int x = positionX - 100;
		GUI.Label(new Rect(x - 150, 280, 140, 55), LocalizedText.GetText("animations"));
		// Both arrows flip the same flag because it has only two values; these toggles play no
		// click sound.
		if (GUI.Button(new Rect(x, 280, 80, 55), "<")) {
			banimation = !banimation;
		}
		GUI.Label(new Rect(x + 90, 280, 120, 55), LocalizedText.GetText(banimation ? "yes" : "no"));
		if (GUI.Button(new Rect(x + 220, 280, 80, 55), ">")) {
			banimation = !banimation;
		}
		GUI.Label(new Rect(x - 150, 350, 140, 55), LocalizedText.GetText("sounds"));
		if (GUI.Button(new Rect(x, 350, 80, 55), "<")) {
			bsound = !bsound;
		}
		GUI.Label(new Rect(x + 90, 350, 120, 55), LocalizedText.GetText(bsound ? "yes" : "no"));
		if (GUI.Button(new Rect(x + 220, 350, 80, 55), ">")) {
			bsound = !bsound;
		}
		GUI.Label(new Rect(x - 150, 420, 140, 55), LocalizedText.GetText("lang"));
		if (GUI.Button(new Rect(x, 420, 80, 55), "<")) {
			LocalizedText.nextLanguage(false);
			LocalizedText.LoadLanguage(LocalizedText.lang);
		}
		GUI.Label(new Rect(x + 90, 420, 120, 55), LocalizedText.lang);
		if (GUI.Button(new Rect(x + 220, 420, 80, 55), ">")) {
			LocalizedText.nextLanguage(true);
			LocalizedText.LoadLanguage(LocalizedText.lang);
		}
		if (GUI.Button(new Rect(x + 90, 490, 175, 55), LocalizedText.GetText("return"))) {
			if (bsound) audio.PlayOneShot(BTSound);
			// Goes straight to state 1 with no slide-out, so the main buttons bounce in from 1024.
			ChangeState(1);
		}
	}

	public virtual void ApplyFade(float fadedir)
	{
		// The sign of fadedir sets the direction. With fadedir -1, fadeSpeed 0.3 and 60 fps, alpha
		// drops 0.005 per frame, going from opaque to clear in about 3.3 seconds.
		alpha += fadedir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color alphaColor = GUI.color;
		alphaColor.a = alpha;
		GUI.color = alphaColor;
		GUI.depth = drawDepth;
		// The 1024x600 rect fills the screen only under the scaling matrix that OnGUI sets.
		GUI.DrawTexture(new Rect(0, 0, 1024, 600), fadeOutTexture);
	}
}
