/*
 * Tests of opponents' attacks and of effects. The opponent is made quiet and driven by Command
 * with move names, and the puppets are placed by FaceToFace. A hit shows as Po's health dropping
 * below its full 100.
 */
using UnityEngine;
using Xunit;

public class OpponentTests
{
	[Fact]
	public void TheGorillasBananaFliesAndHitsPo()
	{
		Game.Fight(Globals.CHARACTER_NAME_GORRILA1);
		Fighters.QuietOpponent();
		// The puppets are placed 20 apart, so the banana has to fly to Po.
		Fighters.FaceToFace(20);
		Fighters.opponent.Command("QuarterCircleHalfLeftPunch");
		Game.Until(() => Fighters.po.health < 100, 300);
		
		// a blocked banana pushes Po back, on either side
		float lHealth = Fighters.po.health;
		Game.Until(() => Fighters.po.currentState == Fighters.po.idleState, 300);
		Fighters.FaceToFace(-20);
		// Block is held before the throw so Po is blocking when it lands. At -20 the opponent is
		// on his left, so the push moves him right, past x = 1.
		Host.Hold(KeyCode.D);
		Host.Step(2);
		Fighters.opponent.Command("QuarterCircleHalfLeftPunch");
		Game.Until(() => Fighters.po.position.x > 1, 300);
		Host.Hold();
		Assert.Equal(lHealth, Fighters.po.health);
	}
	
	[Fact]
	public void PosBlockStopsTheGorillasPunch()
	{
		Game.Fight(Globals.CHARACTER_NAME_GORRILA1);
		Fighters.QuietOpponent();
		Fighters.FaceToFace(5);
		Host.Hold(KeyCode.D);
		Host.Step(2);
		Fighters.opponent.Command("Punch1");
		Host.Step(60);
		Host.Hold();
		// A blocked punch costs nothing; the same punch unblocked then hurts.
		Assert.Equal(100, Fighters.po.health);
		Fighters.FaceToFace(5);
		Fighters.opponent.Command("Punch1");
		Game.Until(() => Fighters.po.health < 100, 60);
	}
	
	[Fact]
	public void LordShensKickLandsOnPo()
	{
		Game.Fight(Globals.CHARACTER_NAME_SECRET);
		Fighters.QuietOpponent();
		Fighters.FaceToFace(5);
		Fighters.opponent.Command("Kick1");
		Game.Until(() => Fighters.po.health < 100, 60);
		Assert.Equal(PuppetState.FALL, Fighters.po.currentState.stateType);
	}
}

public class EffectTests
{
	[Fact]
	public void SlowFramesSetTheLowestQuality()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		Host.Step(120);
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
		// 600 frames of 1/20 s each, 20 frames a second, are expected to drop quality to Fastest.
		Host.Step(600, 1f / 20);
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
	}
	
	[Fact]
	public void AnExplodingBarrelFadesAndIsGone()
	{
		Game.Fight(Globals.CHARACTER_NAME_WOLF1);
		GameObject lBarrel = (GameObject)Object.Instantiate(Puppets.explodingBarrel);
		Host.Step(2);
		// A destroyed Unity object converts to false, so this checks that the barrel is gone.
		Assert.True(lBarrel);
		Host.Step(30);
		Assert.False(lBarrel);
	}
}
