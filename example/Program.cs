// The engine's part: builds the scenes, runs their frames, passes on typed commands.
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Reads space-separated commands and turns each into scene setup or a call into the scripts.
/// "levels" and "stage" each rebuild the scene from empty, and later commands such as click, play,
/// back or hit rely on one of them having run first.
/// </summary>
public static class Program {
	/// <summary>
	/// Set only by "levels"; click, play or back before it throws a NullReferenceException.
	/// </summary>
	static LevelsSceneScript menu;

	public static void Main() {
		while (Console.ReadLine() is string line) Command(line.Split(' '));
	}

	/// <summary>
	/// words[0] picks the command and any unknown word does nothing. A missing argument throws
	/// IndexOutOfRangeException, and a bad number throws FormatException from Parse.
	/// </summary>
	public static void Command(string[] words) {
		switch (words[0]) {
		case "save": PlayerPrefs.SetFloat(words[1], float.Parse(words[2])); break;
		// "ads a b" takes Unity Ads readiness from a and AdMob availability from b; any word but
		// "ready" means not ready.
		case "ads": Advertisement.ready = words[1] == "ready"; AdmobAds.available = words[2] == "ready"; break;
		case "click": menu.level_click(int.Parse(words[1])); break;
		case "play": menu.play(); break;
		case "back": menu.Back(); break;
		// Needs "stage" first, since Find returns null when no object is named Shot.
		case "hit": GameObject.Find("Shot").GetComponent<FxSplash>().SendMessage("OnCollisionEnter", new Collision()); break;
		// Moves the clock forward in quarter-second frames.
		case "wait": MonoBehaviour.Run(float.Parse(words[1])); break;
		case "levels":
			// Only scene objects are dropped, so saved prefs and the static ad flags carry over
			// between commands.
			GameObject.scene.Clear();
			menu = new GameObject("Menu").AddComponent<LevelsSceneScript>();
			// "levels 3" makes Level1 to Level3, each with a Button, a "lock" child and a hidden
			// "click" child.
			menu.levels = new GameObject[int.Parse(words[1])];
			for (int i = 0; i < menu.levels.Length; i++) {
				var level = menu.levels[i] = new GameObject("Level" + (i + 1));
				level.AddComponent<Button>();
				new GameObject("lock").transform.parent = level.transform;
				new GameObject("click") { activeSelf = false }.transform.parent = level.transform;
			}
			new GameObject("Admob") { tag = "Admob" }.AddComponent<AdmobAds>();
			menu.Loading = new GameObject("Loading") { activeSelf = false };
			// Run(0) still runs one frame because the do-while body comes before its check, so
			// every Start and the first Update happen here.
			MonoBehaviour.Run(0);
			break;
		case "stage":
			GameObject.scene.Clear();
			new GameObject("Player").AddComponent<FPSController>();
			var enemy = new GameObject("Enemy");
			enemy.transform.position = new(0, 0, 10);
			enemy.AddComponent<Animation>();
			enemy.AddComponent<Enemy_shoot>();
			var heli = new GameObject("Heli").AddComponent<HELI_STAGE_SCRIPT>();
			// Fills the public fields Human1 to Human6 by reflection; if a field is missing,
			// GetField gives null and SetValue throws.
			for (int i = 1; i <= 6; i++) typeof(HELI_STAGE_SCRIPT).GetField("Human" + i).SetValue(heli, new GameObject("Human" + i));
			var splash = new GameObject("Shot").AddComponent<FxSplash>();
			splash.gameObject.AddComponent<MeshRenderer>();
			splash.Ps_Splash = new GameObject("Splash").AddComponent<ParticleSystem>();
			splash.Ps_Trail = new GameObject("Trail").AddComponent<ParticleSystem>();
			var bar = new GameObject("Bar").AddComponent<HEALTH_BAR_SCRIPT>();
			MonoBehaviour.Run(0);
			Console.WriteLine("Bar shows " + bar.health);
			break;
		}
	}
}
