/*
 * Drives Program.Command and checks only what the last command printed. Each case first saves
 * Level as 0, marks Unity Ads ready and AdMob not ready, and then runs its own comma-separated
 * commands. Output goes to a fresh writer before every command, so only the final command's log
 * reaches the assertion.
 */
using Xunit;

public class Tests {
	[Theory]
	[InlineData("stage,wait 4", "health saved: 99\nhealth saved: 98\n")]
	[InlineData("save health 42,stage", "Enemy faces <0, 0, -1>\nEnemy plays ShootStraight\nBar shows 42\n")]
	[InlineData("stage,hit", "Shot hidden\nTrail stops\nSplash plays\n")]
	[InlineData("stage,wait 1,hit,wait 9.75,wait 0.25", "Shot removed\n")]
	[InlineData("levels 1,levels 1", "AdMob interstitial\nLevel1 lock hidden\n")]
	[InlineData("levels 1,levels 1,levels 1", "Chartboost interstitial at LevelSelection\nLevel1 lock hidden\n")]
	[InlineData("levels 1,levels 1,levels 1,levels 1", "Unity Ads interstitial\nLevel1 lock hidden\n")]
	[InlineData("ads no ready,levels 1", "AdMob interstitial\nLevel1 lock hidden\n")]
	[InlineData("save Level 1,ads no no,levels 3", "Chartboost interstitial at LevelSelection\nLevel1 lock hidden\nLevel2 lock hidden\n")]
	[InlineData("levels 3,click 4,click 3", "Level2 click hidden\nLevel1 click shown\n0\n")]
	[InlineData("levels 3,click 5,play", "Loading scene 5\nLoading shown\n")]
	[InlineData("levels 1,back", "Loading scene MainMenu\nLoading shown\n")]
	public void TypedCommandsLog(string commands, string lastLog) {
		// The counter is static and would otherwise carry over from earlier cases, which would
		// change which interstitial a repeated "levels" shows.
		LevelsSceneScript.adsCounter = 0;
		StringWriter output = new();
		foreach (var command in ("save Level 0,ads ready no," + commands).Split(',')) {
			Console.SetOut(output = new());
			Program.Command(command.Split(' '));
		}
		Assert.Equal(lastLog, output.ToString());
	}
}
