using Xunit;

// The stage file's rules that the board build and the link rest on.
public class StageTests : GameTest
{
	[Fact]
	public void MudDropsOneLevelAtMostOnceARound()
	{
		string[] rows = Rows(9, "0 0 0 0 0 0 0 0 0");
		rows[8] = StageManager.BACKGROUND_MUD_2 + " 0 0 0 0 0 0 0 0";
		WriteStage(99, "moves 1", rows);
		StageManager stage = StageManager.GetInstance();
		stage.LoadStage(99);

		stage.LowerMud(0, 0);
		stage.LowerMud(0, 0);
		Assert.Equal(1, stage.GetMudLevel(0, 0));
		stage.ResetBackgroundBlockFlags();
		stage.LowerMud(0, 0);
		Assert.Equal(0, stage.GetBackgroundBlockType(0, 0));
	}
}
