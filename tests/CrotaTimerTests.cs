/*
 * Drives the timer through Player with chosen frame lengths instead of real time and checks the
 * screen text; xUnit makes a new instance, so a new Player, per test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CrotaTimerTests {
	const string Idle = "00 | 0% | Press Start To Begin |  | [start]";
	readonly Player player = new Player();

	[Fact]
	public void IdleUntilStartAndHiddenResetChangesNothing()
	{
		player.Frame(0.1f);
		player.Press(player.ResetButton);
		player.Frame(0.1f);
		Assert.Equal(Idle, player.Screen);
	}

	[Fact]
	public void StartCountsDownAndHiddenStartDoesNotRestart()
	{
		player.Press(player.StartButton);
		player.Frame(30);
		Assert.False(iPhoneSettings.screenCanDarken);
		Assert.Equal(0.5f, player.Timer.rend.fillAmount);
		Assert.Equal("30 | 50% | Until Crota goes Right |  | [reset]", player.Screen);
		// Start is hidden once running, so this press is skipped and the count goes from 30 to 29
		// instead of restarting.
		player.Press(player.StartButton);
		player.Frame(1);
		Assert.Equal("29", player.Timer.label.text);
	}

	[Fact]
	public void CalloutsComeInOrderThenEnrage()
	{
		player.Press(player.StartButton);
		// Select is lazy, so the frames run only when string.Join enumerates it once in order: 30
		// s, then eight 60 s frames, ending at 510 s.
		var callouts = Enumerable.Range(0, 9).Select(minute => {
			player.Frame(minute == 0 ? 30 : 60);
			return player.Timer.message.text.Replace("Until Crota ", "");
		});
		Assert.Equal("goes Right,goes Middle,goes Left,goes Middle,goes Right,goes Middle,goes Left,goes Middle,Enrage", string.Join(",", callouts));
	}

	[Fact]
	public void OgresComingFrom180To190Seconds()
	{
		player.Press(player.StartButton);
		player.Frame(185);
		Assert.Equal("OGRES COMING", player.Timer.ogre.text);
		// 185 + 10 = 195 s, past the 190 s the test name gives.
		player.Frame(10);
		Assert.Equal("", player.Timer.ogre.text);
	}

	[Fact]
	public void ResetReturnsToIdle()
	{
		player.Press(player.StartButton);
		player.Frame(100);
		player.Press(player.ResetButton);
		player.Frame(0.1f);
		Assert.Equal(Idle, player.Screen);
	}
}
