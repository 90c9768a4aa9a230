/*
 * Checks the rules beneath the gameplay tests: stored progress only rises, each level's cash
 * target is met at exactly its value, a bought animal is charged once, the timer fails the level
 * once and never reads below zero, and attacks pay only within reach. Some cases write cash
 * straight into PlayerPrefs after a short wait instead of earning it through play.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The rules, branches and error paths that the game's parts rest on.</summary>
public class RuleTests
{
	[Fact]
	public void Progress_OnlyRisesAndLevelNumberElevenLeadsToLevelSix()
	{
		// The preset values are above the ones a level-1 win would write.
		Start("level1", ("levelNumber", 1), ("unlockedLevels", 5), ("LevelOpen", 7));
		Run("wait 0.1");
		PlayerPrefs.SetInt("cash", 60);
		Run("wait 5.5", "call GameDialogs Dia_Success");
		Assert.True(Active("LevelCompleted"));
		// unlockedLevels and LevelOpen keep their higher presets, while levelNumber rises from 1
		// to 2.
		Assert.Equal(5, Pref("unlockedLevels"));
		Assert.Equal(2, Pref("levelNumber"));
		Assert.Equal(7, Pref("LevelOpen"));

		Start("level10", ("levelNumber", 10), ("unlockedLevels", 10));
		Run("wait 0.1");
		PlayerPrefs.SetInt("cash", 300);
		Run("wait 5.5");
		// A level-10 win sets 11, one past the last button.
		Assert.Equal(11, Pref("unlockedLevels"));
		Run("click Next");
		// Next after level 10 leads to level 6.
		Assert.Equal("level6", Scene);
		Assert.Equal(6, Pref("levelNumber"));
	}

	[Fact]
	public void Win_TargetOfEachLevel()
	{
		int[] targets = { 60, 80, 90, 120, 150, 180, 210, 230, 270, 300 };
		for (int level = 1; level <= 10; level++)
		{
			Start("level" + level);
			Run("wait 0.1");
			// One below the target ends nothing; the exact target shows the total score, so the
			// test is greater than or equal.
			PlayerPrefs.SetInt("cash", targets[level - 1] - 1);
			Run("wait 0.1");
			Assert.False(Active("TotalScore"));
			PlayerPrefs.SetInt("cash", targets[level - 1]);
			Run("wait 0.1");
			Assert.True(Active("TotalScore"), "level " + level);
			Assert.True(NoErrors, "level " + level);
		}
	}

	[Fact]
	public void Shop_ChargesTheSecondAndThirdAnimalOnlyOnce()
	{
		Start("ItemSelectionScene", ("PocketMoney", 1500));
		Run("click ShowNext", "click buy", "call VehicleSelection buy");
		// The second animal costs 500, and a second buy call charges nothing more.
		Assert.Equal(1000, Pref("PocketMoney"));
		Run("click ShowNext", "click buy", "call VehicleSelection buy");
		// The third animal costs 700: 1000 − 700 = 300.
		Assert.Equal(300, Pref("PocketMoney"));
		Assert.True(Active("ButtonNext"));
		Run("click ShowPrevious");
		// A bought animal is priced Free.
		Assert.Equal("Free", Text("Price"));
	}

	[Fact]
	public void Timer_SetsTheFailureFlagOnceAndTruncatesTowardZero()
	{
		Level1();
		var time = Get<UnityEngine.UI.Text>("Time");
		Run("wait 299.4");
		// 300 − 299.4 = 0.6, truncated to 0, but the level has not failed yet.
		Assert.Equal("0/300", time.text);
		Assert.False(Active("LevelFailed"));
		Run("wait 0.7");
		Assert.True(Active("LevelFailed"));
		Assert.Equal("0/300", time.text);
		Run("call UINController OnResumeClick", "wait 1");
		// After resuming, the flag stays clear and the clock stays at 0.
		Assert.False(GamePlayValues.isLevelFailed);
		Assert.Equal("0/300", time.text);
	}

	[Fact]
	public void Attack_PaysForWhatIsInReachOnly()
	{
		Level1();
		Run("click fire");
		// Firing with nothing in reach pays nothing.
		Assert.Equal(0, Pref("cash"));
		Run("axis Horizontal -1", "wait 1.05", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0", "wait 0.1", "click fire");
		Assert.Equal(0, Pref("cash"));
		Run("axis Horizontal -1", "wait 0.5", "axis Horizontal 0", "wait 0.1", "click fire");
		// Only the walk that brings the civilian within reach pays 10; its distance2 is then
		// turned off, so a second fire pays nothing.
		Assert.Equal(10, Pref("cash"));
		Assert.False(Get<distance2>("civilian").enabled);
		Run("click fire");
		Assert.Equal(10, Pref("cash"));
		int cash = 10;
		foreach (var bystander in new[] { "civilian2", "bad2" })
		{
			Run("axis Horizontal -1", "wait 0.7", "axis Horizontal 0", "wait 0.1", "click fire");
			Assert.Equal(cash += 10, Pref("cash"));
			Assert.Equal("death", Get<Animation>(bystander).playing);
		}

		// Level 9's target lies above every shooter's payout.
		Start("level9");
		Run("click ButtonPlay", "axis Vertical -1", "wait 2.15", "axis Vertical 0", "wait 0.1", "click fire");
		Assert.Equal(15, Pref("cash"));
		// The gunman pays 15 and stops draining health.
		Assert.False(Get<distance>("gunman").enabled);
		float health = GameObject.Find("HealthBar").transform.localScale.x;
		Run("wait 1");
		Assert.Equal(health, GameObject.Find("HealthBar").transform.localScale.x);
		// Then guard2, guard, police_officer and Police, each to within reach and down.
		cash = 15;
		// Each wait is how long reversing takes to bring the next shooter within reach.
		var shooters = new (string wait, System.Func<bool> down)[]
		{
			("wait 3.4", () => distance4.isGuard2Killed), ("wait 2.35", () => distance4.isGuardKilled), ("wait 2.2", () => distance5.isPoliceOfficerKilled), ("wait 2.8", () => distance5.isPoliceKilled),
		};
		foreach (var (wait, down) in shooters)
		{
			Run("axis Vertical -1", wait, "axis Vertical 0", "wait 0.1", "click fire");
			Assert.Equal(cash += 15, Pref("cash"));
			Assert.True(down());
		}
		Assert.True(NoErrors);
	}
}
