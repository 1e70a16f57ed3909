/*
 * Tests the Leaderboard object through clicks: a score posted after the startup frames reads back
 * on GameData's board, and clicks made before any frame do not throw.
 */
using Xunit;

public class LeaderboardTests : SceneTest
{
	[Fact]
	public void APostedScoreStandsOnGameDatasBoard()
	{
		Program.RunFrames();

		Program.Click("Leaderboard PostScore 120");
		Program.Click("Leaderboard ShowUI");

		Assert.Contains("Reported score successfully", Log);
		Assert.Contains("Received 1 scores", Log);
		Assert.Contains("Score 120 on " + GameData.Instance.leaderBoardID, Log);
	}

	[Fact]
	public void PressedBeforeSignInItReportsOnGameDatasBoardWithoutThrowing()
	{
		// No frame has run yet, so no Start has signed in.
		Program.Click("Leaderboard ShowUI");
		Program.Click("Leaderboard PostScore 120");

		Assert.DoesNotContain("NullReferenceException", Log);
		Assert.Contains("Reporting score 120 on leaderboard " + GameData.Instance.leaderBoardID, Log);
	}
}
