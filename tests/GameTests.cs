using UnityEngine;
using Xunit;

// The stand-in for Unity keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void MainMenuSeedsLevelOnFirstRunAndPlayLoadsLevelSelection ()
	{
		Program.Start ();
		Assert.Equal (2, PlayerPrefs.GetInt ("Level"));
		Program.Do ("Btn_Controll Play");
		Assert.Equal (1, Engine.scene);
	}
}
