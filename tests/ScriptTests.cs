/*
 * Drives the example host end to end: each test starts it as a separate process, feeds it a list
 * of commands and checks what it prints. Run splits that output into one block per command, and
 * Shows reads a block's "shown:" line to tell whether an object is visible. The tests then compare
 * labels, HUD lines and audio, store and browser messages against what the game's scripts should
 * produce in each scene.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Each test starts the example host afresh, types commands on its input as a user does, and reads
/// what it printed after each one.
/// </summary>
public class ScriptTests
{
	/// <summary>
	/// What the host printed: [0] at the start, [i] after the i-th command.
	/// </summary>
	private static string[] Run( params string[] commands )
	{
		// The host runs from the Example.dll beside the test assembly, and the path is quoted so
		// that a directory with spaces stays one argument.
		ProcessStartInfo start = new ProcessStartInfo( "dotnet", "\"" + Path.Combine( AppContext.BaseDirectory, "Example.dll" ) + "\"" );
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using( Process host = Process.Start( start ) )
		{
			// Each command goes on its own line. The host skips a blank line without echoing it,
			// so a blank command would upset the block count.
			host.StandardInput.Write( string.Join( "\n", commands ) + "\n" );
			// Closing input makes the host's ReadLine return null, so its loop ends and the
			// process exits; without this, ReadToEnd would wait forever.
			host.StandardInput.Close();
			// The host echoes each command as "> " plus the command. Splitting on a newline before
			// that marker gives the start-up screen first, then one block per command, each
			// starting with the command's text.
			string[] blocks = host.StandardOutput.ReadToEnd().Split( "\n> " );
			// Output is read to the end before waiting, so a full output pipe cannot stall the
			// host.
			host.WaitForExit();
			// Any count other than one more than the commands means a command went unechoed or a
			// printed line itself began with the marker.
			Assert.Equal( commands.Length + 1, blocks.Length );
			return blocks;
		}
	}

	private static bool Shows( string block, string name )
	{
		// Show prints every visible name followed by a space after "shown: ", so a space on both
		// sides matches whole names only; "Panel" would not match inside "LeftPanel". First finds
		// a line in every block, since Show runs after each command, failed ones included.
		return block.Split( '\n' ).First( l => l.StartsWith( "shown:" ) ).Contains( " " + name + " " );
	}

	[Fact]
	public void HudLabelsShowTheGameManagersValuesInTheirFormats()
	{
		// Reset loads 1234 points and 7 coins from the settings. s[10] is the screen after
		// SetTimeSplash false, s[11] after Refresh and s[12] after SetHBUIActive false.
		string[] s = Run( "PlayerPrefs.SetInt PointPlaying 1234", "PlayerPrefs.SetInt Coin 7", "GameManager.Reset", "UIManager.RefreshPoints", "UIManager.SetCoin 0", "UIManager.SetLevelName 1-2", "UIManager.SetLifes 0", "UIManager.SetTextKey 0", "UIManager.SetTime 45", "UIManager.SetTimeSplash false", "UIManager.Refresh", "UIManager.SetHBUIActive false" );
		// The score is expected padded to eight digits, and the coins to two.
		Assert.Contains( "PointsText \"Score : 00001234\"", s[ 10 ] );
		Assert.Contains( "CoinText \"x 07\"", s[ 10 ] );
		Assert.Contains( "LevelText \"World : 1-2\"", s[ 10 ] );
		Assert.Contains( "LifesText \" x 5\"", s[ 10 ] );
		Assert.Contains( "textKey \"x00\"", s[ 10 ] );
		Assert.Contains( "TimeText \"000\"", s[ 10 ] );
		Assert.False( Shows( s[ 10 ], "TimeSplash" ) );
		Assert.Contains( "LifesText \"x 5\"", s[ 11 ] );
		// The labels line lists only shown objects, so this checks that the score label is hidden
		// while the key label stays.
		Assert.DoesNotContain( "PointsText", s[ 12 ] );
		Assert.Contains( "textKey \"x00\"", s[ 12 ] );
	}

	[Fact]
	public void EachSceneShowsItsOwnPanels()
	{
		// s[0] is the menu at start-up, s[1] the world map, s[2] the shop and s[3] Level 1.
		string[] s = Run( "UIMenu.PlayGame", "UIMap.PressButtonShop", "Application.LoadLevel Level 1" );
		Assert.True( Shows( s[ 0 ], "UIMenu" ) && !Shows( s[ 0 ], "WorldMapPanel" ) && !Shows( s[ 0 ], "LeftUpPanel" ) && !Shows( s[ 0 ], "LeftPanel" ) );
		Assert.True( Shows( s[ 1 ], "WorldMapPanel" ) && Shows( s[ 1 ], "LeftUpPanel" ) && !Shows( s[ 1 ], "UIMenu" ) && !Shows( s[ 1 ], "LeftPanel" ) );
		Assert.True( Shows( s[ 2 ], "UIShop" ) && new[] { "LeftPanel", "RightPanel", "RightUpPanel", "LeftUpPanel", "WorldMapPanel", "UIMenu" }.All( p => !Shows( s[ 2 ], p ) ) );
		Assert.True( new[] { "LeftPanel", "RightPanel", "RightUpPanel", "LeftUpPanel" }.All( p => Shows( s[ 3 ], p ) ) && !Shows( s[ 3 ], "WorldMapPanel" ) && !Shows( s[ 3 ], "UIShop" ) );
	}

	[Fact]
	public void OutOfLivesFallsBackToTheStoredLevelAndResetsTheStatus()
	{
		// With no lives left, PlayGame is expected to ask for a banner, give five lives, clear
		// points and coins, and leave NumberUnlock equal to the stored Level, 7.
		string[] s = Run( "PlayerPrefs.SetInt Level 7", "PlayerPrefs.SetInt Coin 9", "PlayerPrefs.SetInt PointPlaying 50", "PlayerPrefs.SetInt Lifes 0", "GameManager.Reset", "UIMenu.PlayGame", "PlayerPrefs.GetInt NumberUnlock" );
		Assert.Contains( "ads: a banner was asked for", s[ 6 ] );
		Assert.Contains( "game: points 0 lives 5 coins 0", s[ 6 ] );
		Assert.Contains( "= 7", s[ 7 ] );
	}

	[Fact]
	public void TheLevelCountsDownAndFlickersBelowThirty()
	{
		// s[2] is 5 seconds into the level, s[3] 280 and s[4] 280.6. The clock runs in 0.02 second
		// steps, so the last wait is 30 steps. Below thirty the label is expected to alternate
		// between red and white.
		string[] s = Run( "Application.LoadLevel Level 1", "wait 5", "wait 275", "wait 0.6" );
		Assert.Contains( "TimeText \"296\" grey", s[ 2 ] );
		Assert.Contains( "TimeText \"026\" red", s[ 3 ] );
		Assert.Contains( "TimeText \"025\" white", s[ 4 ] );
	}

	[Fact]
	public void TheProgressHeadFollowsThePlayerAndDiamondsSitOnTheBar()
	{
		// Build puts StartLevel at x 0, EndLevel at x 100 and the head at -46. The expected values
		// move the head 1.355 per unit, so 50 gives -46 + 67.75 = 21.75, while 150 and -10 clamp
		// to 100 and 0. Each move is read after a wait so that a fixed step has run.
		string[] s = Run( "Application.LoadLevel Level 1", "move 50", "wait 0.1", "move 150", "wait 0.1", "move -10", "wait 0.1", "UIManager.SetPosDiamond 3 50,0,0", "UIManager.SetUIDiamond 3" );
		Assert.Contains( "bar: head 21.75;", s[ 3 ] );
		Assert.Contains( "bar: head 89.5;", s[ 5 ] );
		Assert.Contains( "bar: head -46;", s[ 7 ] );
		// Only diamond 3 moves: x 50 maps to -39 + 67.75 = 28.75 on the head's scale, and its y
		// stays 30.
		Assert.Contains( "diamonds -39.5,10 -39,20 28.75,30", s[ 8 ] );
		Assert.Contains( " collected", s[ 9 ] );
	}

	[Fact]
	public void EachPanelOpensOnItsCall()
	{
		// s[2] follows opening the stage clear panel, s[14] holds the panels opened up to
		// SetActiveUIBuyKey, and s[15] closes the settings panel again.
		string[] s = Run( "Application.LoadLevel Level 1", "UIManager.SetActiveStageClear true", "UIManager.SetActiveUIGameOver true", "UIManager.SetActiveUISetting true", "UIManager.SetActiveUIQuitGame true", "UIManager.SetActiveUIQuitGamePlay true", "UIManager.SetActiveUIButtonPause false", "UIManager.SetActiveUIHeart true", "UIManager.SetActiveUIPlayerDie true", "UIManager.SetHealth 0.5", "UIManager.SetActiveUITimeOut true", "UIManager.SetActiveUIBuy5Lifes false", "UIManager.SetActiveUIUpdateLevel true", "UIManager.SetActiveUIBuyKey true", "UIManager.SetActiveUISetting false" );
		Assert.Contains( "audio: Level stops Background", s[ 2 ] );
		Assert.True( Shows( s[ 2 ], "mStageClear" ) && !Shows( s[ 2 ], "LeftPanel" ) && !Shows( s[ 2 ], "RightPanel" ) );
		Assert.True( new[] { "UIGameOver", "UISetting", "UIQuitGame", "UIQuitGamePlay", "UIHeart", "ButtonRetry", "UITimeOut", "UIBuy5Lifes", "UIUpdateLevel", "UIBuyKey" }.All( p => Shows( s[ 14 ], p ) ) );
		Assert.False( Shows( s[ 14 ], "ButtonPause" ) );
		Assert.Contains( "health 0.5", s[ 14 ] );
		Assert.False( Shows( s[ 15 ], "UISetting" ) );
	}

	[Fact]
	public void TheBlackImageFadesInAndOut()
	{
		// The black image starts off. Opening it is expected to raise its alpha over about a
		// second, and closing it to bring the alpha back to zero.
		string[] s = Run( "UIManager.SetActiveUIBlackImage true", "wait 0.5", "wait 0.6", "UIManager.SetActiveUIBlackImage false", "wait 1.1" );
		Assert.Contains( "black image: alpha 0.49;", s[ 2 ] );
		Assert.Contains( "black image: alpha 1.00;", s[ 3 ] );
		Assert.Contains( "black image: alpha 0.00;", s[ 5 ] );
	}

	[Fact]
	public void TheTutorialOpensAndHidesTheSidePanels()
	{
		// Picture 3 is expected to mark Tutorial3 as seen, so s[5] reads 1; turning the tutorial
		// off brings the side panels back.
		string[] s = Run( "Application.LoadLevel Level 1", "UIManager.SetActiveUITutorial true", "UIManager.SetHelpUITutorial true", "UIManager.SetSpriteTutorial 3", "PlayerPrefs.GetInt Tutorial3", "UIManager.TurnOnOffTutorial true" );
		Assert.True( Shows( s[ 2 ], "UITutorial" ) && Shows( s[ 2 ], "Picture" ) && !Shows( s[ 2 ], "LeftPanel" ) && !Shows( s[ 2 ], "RightPanel" ) );
		Assert.True( Shows( s[ 3 ], "Help" ) );
		Assert.Contains( "tutorial picture Tutorial3", s[ 4 ] );
		Assert.Contains( "= 1", s[ 5 ] );
		Assert.True( Shows( s[ 6 ], "LeftPanel" ) && Shows( s[ 6 ], "RightPanel" ) );
		// on the map the side panels stay hidden
		Assert.False( Shows( Run( "UIMenu.PlayGame", "UIManager.TurnOnOffTutorial true" )[ 2 ], "LeftPanel" ) );
	}

	[Fact]
	public void TheMenuPlaysQuitsAndRates()
	{
		// QuitGame opens the quit panel, RateGame opens the store page in a browser, and PlayGame
		// moves to the world map.
		string[] s = Run( "UIMenu.QuitGame", "UIMenu.RateGame", "UIMenu.PlayGame" );
		Assert.True( Shows( s[ 1 ], "UIQuitGame" ) );
		Assert.Contains( "browser: opens https://play.google.com/store/apps/details?id=", s[ 2 ] );
		Assert.Contains( "scene: World map", s[ 3 ] );
	}

	[Fact]
	public void TheMapsButtonsOpenTheirScenesAndPanels()
	{
		// WordMap.Start reads NumberUnlock 3, which puts the map's point on level 3, so PressPlay
		// loads Level 3 and stores Level 3.
		string[] s = Run( "PlayerPrefs.SetInt NumberUnlock 3", "UIMenu.PlayGame", "UIMap.Setting", "UIMap.PressButtonAds", "UIMap.PressButtonShop", "Application.LoadLevel World map", "UIMap.BackToMenu", "UIMenu.PlayGame", "UIMap.PressPlay", "PlayerPrefs.GetInt Level" );
		Assert.True( Shows( s[ 3 ], "UISetting" ) );
		Assert.Contains( "store: the purchase of no_ads was not completed", s[ 4 ] );
		Assert.True( Shows( s[ 4 ], "ButtonAds" ) );
		Assert.Contains( "scene: Shop Menu", s[ 5 ] );
		Assert.Contains( "scene: Menu", s[ 7 ] );
		Assert.Contains( "scene: Level 3", s[ 9 ] );
		Assert.Contains( "= 3", s[ 10 ] );
	}

	[Fact]
	public void CaiGiDoResetsProgressAndTutorialsAndReloadsTheMap()
	{
		// After CaiGiDo the map loads again, with NumberUnlock back at 1 and the tutorial mark
		// cleared, so PressPlay starts Level 1.
		string[] s = Run( "PlayerPrefs.SetInt NumberUnlock 5", "PlayerPrefs.SetInt Tutorial3 1", "UIMenu.PlayGame", "UIMap.CaiGiDo", "PlayerPrefs.GetInt NumberUnlock", "PlayerPrefs.GetInt Tutorial3", "UIMap.PressPlay" );
		Assert.Contains( "load: World map", s[ 4 ] );
		Assert.Contains( "= 1", s[ 5 ] );
		Assert.Contains( "= 0", s[ 6 ] );
		Assert.Contains( "scene: Level 1", s[ 7 ] );
	}

	[Fact]
	public void TheDeathPanelRetriesOrQuitsToTheMap()
	{
		// The death panel hides its own buttons, so ButtonRetry shows only once the panel is
		// opened. Retry plays the click sound, rebuilds Level 1 and sets checkRetry.
		string[] s = Run( "Application.LoadLevel Level 1", "UIManager.SetActiveUIPlayerDie true", "UIPlayerDie.Retry", "UIManager.SetActiveUIPlayerDie true", "UIPlayerDie.QuitMap" );
		Assert.False( Shows( s[ 1 ], "ButtonRetry" ) );
		Assert.True( Shows( s[ 2 ], "ButtonRetry" ) && Shows( s[ 2 ], "ButtonQuit" ) );
		Assert.Contains( "audio: SoundsManager plays ClickSound", s[ 3 ] );
		Assert.Contains( "load: Level 1", s[ 3 ] );
		Assert.Contains( "checkRetry True", s[ 3 ] );
		Assert.False( Shows( s[ 3 ], "ButtonRetry" ) );
		Assert.Contains( "scene: World map", s[ 5 ] );
	}

	[Fact]
	public void GameOverAndBuyLivesStayShutWhereTheyDontBelong()
	{
		// The game over panel must stay hidden on the menu and the map, and the buy-lives panel on
		// the map and in the shop.
		string[] s = Run( "UIManager.SetActiveUIGameOver true", "UIMenu.PlayGame", "UIManager.SetActiveUIGameOver true", "UIManager.SetActiveUIBuy5Lifes true", "UIMap.PressButtonShop", "UIManager.SetActiveUIBuy5Lifes true" );
		Assert.False( Shows( s[ 1 ], "UIGameOver" ) || Shows( s[ 3 ], "UIGameOver" ) );
		Assert.False( Shows( s[ 4 ], "UIBuy5Lifes" ) || Shows( s[ 6 ], "UIBuy5Lifes" ) );
	}

	[Fact]
	public void OutOfLivesWithALevelBeyondThirtySixKeepsNumberUnlock()
	{
		// With Level 37 stored, running out of lives still refills five lives but leaves
		// NumberUnlock at 4.
		string[] s = Run( "PlayerPrefs.SetInt Level 37", "PlayerPrefs.SetInt NumberUnlock 4", "PlayerPrefs.SetInt Lifes 0", "GameManager.Reset", "UIMenu.PlayGame", "PlayerPrefs.GetInt NumberUnlock" );
		Assert.Contains( "lives 5", s[ 5 ] );
		Assert.Contains( "= 4", s[ 6 ] );
	}

	[Fact]
	public void NoAdsHidesTheAdsButtonAndTheBanner()
	{
		// NoAds 1 is expected to suppress the banner and hide the map's ads button.
		string[] s = Run( "PlayerPrefs.SetInt NoAds 1", "UIMenu.PlayGame" );
		Assert.DoesNotContain( "ads:", s[ 2 ] );
		Assert.False( Shows( s[ 2 ], "ButtonAds" ) );
	}

	[Fact]
	public void SetEndLevelFreezesTheCountdown()
	{
		// After SetEndLevel false the countdown stops, so the time read at 2 seconds is the same 3
		// seconds later.
		string[] s = Run( "Application.LoadLevel Level 1", "wait 2", "UIManager.SetEndLevel false", "wait 3" );
		Assert.Contains( "time 299", s[ 2 ] );
		Assert.Contains( "time 299", s[ 4 ] );
	}

	[Fact]
	public void NoFlickerWhileTheGameIsPaused()
	{
		// While a tutorial picture is open, the label stays grey at 026 although the count is
		// below thirty.
		string[] s = Run( "Application.LoadLevel Level 1", "UIManager.SetSpriteTutorial 0", "wait 280" );
		Assert.Contains( "TimeText \"026\" grey", s[ 3 ] );
	}

	[Fact]
	public void TimeOutKillsThePlayerInALevelAndOpensThePanelOnABonusMap()
	{
		// Passing the time limit in a level is expected to kill the player, which costs a life and
		// opens the death panel.
		string level = Run( "Application.LoadLevel Level 1", "wait 310" )[ 2 ];
		Assert.True( Shows( level, "ButtonRetry" ) && !Shows( level, "UITimeOut" ) );
		Assert.Contains( "lives 4", level );
		Assert.Contains( "dead True", level );
		// "Bonus 1" contains "Bonus", so Build marks it as a bonus map. There a time-out is
		// expected to open its own panel, keep the life and freeze the player.
		string bonus = Run( "Application.LoadLevel Bonus 1", "wait 310" )[ 2 ];
		Assert.True( Shows( bonus, "UITimeOut" ) && !Shows( bonus, "ButtonRetry" ) );
		Assert.Contains( "lives 5", bonus );
		Assert.Contains( "dead False moves False jumps False", bonus );
	}

	[Fact]
	public void RetryWithNoLivesLeftDoesNotStartTheLevelAgain()
	{
		// Retry with zero lives sets checkRetry without rebuilding the scene, so the block has no
		// "load:" line.
		string[] s = Run( "Application.LoadLevel Level 1", "PlayerPrefs.SetInt Lifes 0", "GameManager.Reset", "UIPlayerDie.Retry" );
		Assert.DoesNotContain( "load:", s[ 4 ] );
		Assert.Contains( "checkRetry True", s[ 4 ] );
	}
}
