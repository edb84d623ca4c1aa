/*
 * Runs the ship game's scenes through Host and checks the menus, firing and ammo, ship movement
 * and bounds, rock and enemy hits, pickups, rockets, the boss and the backdrop. Play starts the
 * play scene and writes the statics of playerscript, bossscript and winsky back to their starting
 * values, because those survive Host.Start. ExplosionsWhereItEnds steps frames until a pickup is
 * destroyed and then counts explosions at its last place. Stage.Put adds a tagged object with a
 * size-1 collider box, so a single Frame lets the scripts react to it. The assembly attribute runs
 * all tests one at a time because they share that static state.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Stage;

// The scripts keep static state across levels and tests, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShipTests
{
	/// <summary>
	/// Where the ship starts. Tests use it to measure how far enemies close in and where explosions
	/// appear.
	/// </summary>
	static readonly Vector3 Origin = new Vector3(0, 0, 0);

	/// <summary>The play scene, with the shared counters as at a game's start.</summary>
	static playerscript Play()
	{
		Host.Start(Scenes.Ship, 1);
		// The counters are cleared here after Start, so any value a test sets afterwards stays
		// until a script changes it.
		playerscript.invincibility = playerscript.lifecount = playerscript.pickuptime = 0;
		playerscript.playerScore = playerscript.bulletCount = playerscript.rocketCount = playerscript.slowfire = 0;
		bossscript.bossLives = 200;
		winsky.wintime = 0;
		return GameObject.FindWithTag("Player").GetComponent<playerscript>();
	}

	/// <summary>Runs until the pickup is gone; counts the explosions where it last stood.</summary>
	static int ExplosionsWhereItEnds(Rigidbody pickup)
	{
		// last is taken before each Frame, so once the pickup is destroyed it holds the pickup's
		// final position. After 120 frames the loop gives up and the assertion fails. Only
		// explosions within 1e-4 of that spot are counted.
		Vector3 last = pickup.transform.position;
		for (int i = 0; i < 120 && pickup; i++)
		{
			last = pickup.transform.position;
			Host.Frame();
		}
		Assert.False(pickup);
		return Host.Objects.Count(o => o.name == "explosion" && Vector3.Distance(o.transform.position, last) < 1e-4f);
	}

	/// <summary>S1</summary>
	[Fact]
	public void MenuButtonsLoadTheirLevels()
	{
		// Scene 5 draws four buttons. The clicks load level 4, whose text is checked, then level
		// 0, then level 1.
		Host.Start(Scenes.Ship, 5);
		Host.Frame();
		Assert.Equal(4, Host.drawn.Count(d => d.kind == "button"));
		Host.Click(320, 50);
		Assert.Equal(4, Host.level);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text.Contains("Design, Script"));
		Host.Click(200, 50);
		Assert.Equal(0, Host.level);
		Host.Click(10, 10);
		Assert.Equal(1, Host.level);
	}

	[Fact]
	public void GameOverAndWinScreensLeadOnAndQuit()
	{
		// A click on level 3 goes to level 4. Level 2 draws text starting "Try to shoot", and a
		// click at x 600 there quits.
		Host.Start(Scenes.Ship, 3);
		Host.Click(400, 50);
		Assert.Equal(4, Host.level);
		Host.Load(2);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text.StartsWith("Try to shoot"));
		Host.Click(600, 50);
		Assert.True(Host.quit);
	}

	/// <summary>S2</summary>
	[Fact]
	public void SpaceFiresABulletOnlyWithAmmo()
	{
		// With one bullet, space fires once and leaves 0. A fresh press with no ammo adds no
		// bullet, so the count stays at 1.
		Play();
		playerscript.bulletCount = 1;
		Host.Hold("space");
		Host.Frame();
		Assert.Equal(0, playerscript.bulletCount);
		Assert.Equal(1, Count("bullet"));
		Host.Release("space");
		Host.Frame();
		Host.Hold("space");
		Host.Frame();
		Assert.Equal(0, playerscript.bulletCount);
		Assert.Equal(1, Count("bullet"));
	}

	[Fact]
	public void HeldSpaceFiresOnEveryEleventhFrameAndRocketsNeedStock()
	{
		// Held space uses one bullet in the first ten frames and another on the eleventh: 10, then
		// 9, then 8. The first press of r uses the only rocket, and a fresh press with none left
		// fires nothing, leaving one rocket in the scene.
		Play();
		playerscript.bulletCount = 10;
		Host.Hold("space");
		Host.Frames(10);
		Assert.Equal(9, playerscript.bulletCount);
		Host.Frame();
		Assert.Equal(8, playerscript.bulletCount);
		playerscript.rocketCount = 1;
		Host.Hold("r");
		Host.Frame();
		Host.Release("r");
		Host.Frame();
		Host.Hold("r");
		Host.Frame();
		Assert.Equal(0, playerscript.rocketCount);
		Assert.Equal(1, Count("rocket"));
		Host.Hold("escape");
		Host.Frame();
		Assert.True(Host.quit);
	}

	[Fact]
	public void ShipMovesAtItsSpeedInsideItsBoundsAndShowsItsHud()
	{
		// At a speed of 20 per second, one frame of d and up moves the ship 20/60 on both axes and
		// starts its animation. From (50, 50) it is put back to (35, 35) and the step is added in
		// the same frame. From (-50, -50) with no keys it ends at (-35, -15), so the lowest y is
		// -15, not -35.
		playerscript player = Play();
		Transform ship = player.transform;
		Assert.False(ship.animation.isPlaying);
		Host.Hold("d");
		Host.Hold("up");
		Host.Frame();
		Assert.Equal(20f / 60, ship.position.x, 4);
		Assert.Equal(20f / 60, ship.position.y, 4);
		Assert.True(ship.animation.isPlaying);
		ship.position = new Vector3(50, 50, 0);
		Host.Frame();
		Assert.Equal(new Vector3(35, 35, 0) + new Vector3(1, 1, 0) * (20f / 60), ship.position);
		Host.Release("d");
		Host.Release("up");
		ship.position = new Vector3(-50, -50, 0);
		Host.Frame();
		Assert.Equal(new Vector3(-35, -15, 0), ship.position);
		Assert.Equal(3, Count("exhaust"));
		Assert.Contains(Host.drawn, d => d.text == "Lives: 3");
		Assert.Contains(Host.drawn, d => d.text == "Rockets: 0");
	}

	/// <summary>S3: the rock goes back inside its corner, though the script's Random.Range bounds are reversed.</summary>
	[Fact]
	public void RockHittingTheShipCostsALifeAndGoesBackToItsCorner()
	{
		// A rock on the ship lowers its lives from 3 to 2, sets pickuptime and lifecount to 1, and
		// leaves an explosion at the ship's spot. The rock lands in -44..-35 on both axes.
		playerscript player = Play();
		GameObject rock = Put("metbotleft", 0, 0);
		Host.Frame();
		Assert.Equal(2, player.playerLives);
		Assert.Equal(1, playerscript.pickuptime);
		Assert.Equal(1, playerscript.lifecount);
		Assert.InRange(rock.transform.position.x, -44, -35);
		Assert.InRange(rock.transform.position.y, -44, -35);
		Assert.Contains(Host.Objects, o => o.name == "explosion" && Vector3.Distance(o.transform.position, Origin) < 1e-4f);
	}

	[Fact]
	public void InvincibilityShieldsFromRocksAndEnemiesCostALifeWithoutPickupTime()
	{
		// invincibility 50 keeps a metsat from costing a life. At 0 an enemy costs one and raises
		// lifecount but not pickuptime.
		playerscript player = Play();
		playerscript.invincibility = 50;
		Put("metsat", 0, 0);
		Host.Frame();
		Assert.Equal(3, player.playerLives);
		playerscript.invincibility = 0;
		Put("enemy", 0, 0);
		Host.Frame();
		Assert.Equal(2, player.playerLives);
		Assert.Equal(0, playerscript.pickuptime);
		Assert.Equal(1, playerscript.lifecount);
	}

	[Fact]
	public void LosingTheLastLifeLoadsGameOverAndResetsTheCounters()
	{
		// With one life left, a rock loads level 2, clears bulletCount, pickuptime and lifecount,
		// and sets bossLives back to 200.
		playerscript player = Play();
		player.playerLives = 1;
		playerscript.bulletCount = 30;
		bossscript.bossLives = 50;
		Put("metright", 0, 0);
		Host.Frame();
		Assert.Equal(2, Host.level);
		Assert.Equal(0, playerscript.bulletCount);
		Assert.Equal(0, playerscript.pickuptime + playerscript.lifecount);
		Assert.Equal(200, bossscript.bossLives);
	}

	/// <summary>S4</summary>
	[Fact]
	public void AmmoPickupHomesInAndBurstsOnTheShip()
	{
		// An ammo pickup at x -6 homes in on the ship and is destroyed there. It leaves two
		// explosions at its last spot, sets 50 bullets and adds one pxplosion.
		playerscript player = Play();
		Rigidbody ammo = (Rigidbody)Object.Instantiate(player.bulletpickup, new Vector3(-6, 0, 0), Quaternion.identity);
		Assert.Equal(2, ExplosionsWhereItEnds(ammo));
		Assert.Equal(50, playerscript.bulletCount);
		Assert.Equal(1, Count("pxplosion"));
	}

	[Fact]
	public void TalliesSpawnPickupsAndTheShipTakesThemUpToItsCaps()
	{
		// lifecount 100 and pickuptime 21 are both used up in one frame: a rocket pickup appears
		// at (40, 1, 0), along with one life pickup and two bullet pickups.
		playerscript player = Play();
		playerscript.lifecount = 100;
		playerscript.pickuptime = 21;
		Host.Frame();
		Assert.Equal(0, playerscript.lifecount + playerscript.pickuptime);
		Assert.Equal(new Vector3(40, 1, 0), Find<Transform>("rocketpickup").position);
		Assert.Equal(1, Count("lifepickup"));
		Assert.Equal(2, Count("bulletpickup"));

		// A life pickup takes the ship from 8 lives to 9, and the rocket pickup raises 5 rockets
		// to 6. lifecount 7 reads 0 afterwards.
		player.playerLives = 8;
		playerscript.lifecount = 7;
		playerscript.rocketCount = 5;
		Put("lifepickup", 0, 0);
		Assert.Equal(1, ExplosionsWhereItEnds((Rigidbody)Object.Instantiate(player.rocketpickup, new Vector3(0, 0, 0), Quaternion.identity)));
		Assert.Equal(9, player.playerLives);
		Assert.Equal(0, playerscript.lifecount);
		Assert.Equal(6, playerscript.rocketCount);

		// At 9 lives, 6 rockets and 100 bullets, the same pickups change none of them, and
		// lifecount stays at 7.
		playerscript.lifecount = 7;
		playerscript.bulletCount = 100;
		Put("lifepickup", 0, 0);
		Put("rocketpickup", 0, 0);
		Put("bulletpickup", 0, 0);
		Host.Frame();
		Assert.Equal(9, player.playerLives);
		Assert.Equal(7, playerscript.lifecount);
		Assert.Equal(6, playerscript.rocketCount);
		Assert.Equal(100, playerscript.bulletCount);
	}

	/// <summary>S5</summary>
	[Fact]
	public void RocketScoresOnRocksAndCountsDownItsLives()
	{
		// Within 30 frames a rocket fired at the rock at y 12 scores 100, drops rocketLives to 2
		// and sets pickuptime to 1. An enemy just above the rocket adds no score but raises
		// lifecount to 2. On its last life the rocket scores 100 more on a rock and is gone.
		playerscript player = Play();
		Put("mettopright", 0, 12);
		playerscript.rocketCount = 1;
		Host.Hold("r");
		Host.Frames(30);
		rocketscript rocket = Find<rocketscript>("rocket");
		Assert.Equal(100, playerscript.playerScore);
		Assert.Equal(2, rocket.rocketLives);
		Assert.Equal(1, playerscript.pickuptime);
		Put("enemy", 0, rocket.transform.position.y + 0.5f);
		Host.Frame();
		Assert.Equal(100, playerscript.playerScore);
		Assert.Equal(2, playerscript.lifecount);
		rocket.rocketLives = 1;
		Put("metleft", 0, rocket.transform.position.y + 0.5f);
		Host.Frame();
		Assert.Equal(200, playerscript.playerScore);
		Assert.Equal(0, Count("rocket"));
	}

	[Fact]
	public void RocketIsGoneOnTheBossOrPastTheTop()
	{
		// One rocket starts on the boss at y 30 and one at y 199.9, just below the top. After two
		// frames both are gone, the boss has lost 20 of its 200 lives and the score is 100.
		playerscript player = Play();
		Object.Instantiate(player.rocket, new Vector3(0, 30, 0), Quaternion.identity);
		Object.Instantiate(player.rocket, new Vector3(-30, 199.9f, 0), Quaternion.identity);
		Host.Frame();
		Host.Frame();
		Assert.Equal(0, Count("rocket"));
		Assert.Equal(180, bossscript.bossLives);
		Assert.Equal(100, playerscript.playerScore);
	}

	/// <summary>S6</summary>
	[Fact]
	public void RocksDriftDiagonallyAndABulletDestroysThem()
	{
		// One frame moves the left rock 10/60 up and right and the right rock 10/60 up and left. A
		// bullet on the left rock destroys it and leaves the right one.
		Play();
		Transform left = Find<Transform>("metbotleft"), right = Find<Transform>("metbotright");
		Vector3 start = left.position, startRight = right.position;
		Host.Frame();
		Assert.Equal(start + new Vector3(1, 1, 0) * (10f / 60), left.position);
		Assert.Equal(startRight + new Vector3(-1, 1, 0) * (10f / 60), right.position);
		Put("bullet", left.position.x, left.position.y);
		Host.Frame();
		Assert.False(left);
		Assert.Equal(1, Count("metbotright"));
	}

	[Fact]
	public void RocksWrapAtTheirEdgeAndAllExplodeWhenTheBossIsBeaten()
	{
		// Past its edge each rock is sent to its corner range: the left rock to -44..-35 on both
		// axes, the right rock to x 55..64 and y -64..-55. bossLives 0 removes both in one frame.
		Play();
		Transform left = Find<Transform>("metbotleft"), right = Find<Transform>("metbotright");
		left.position = new Vector3(40, 0, 0);
		right.position = new Vector3(-60, 0, 0);
		Host.Frame();
		Assert.InRange(left.position.x, -44, -35);
		Assert.InRange(left.position.y, -44, -35);
		Assert.InRange(right.position.x, 55, 64);
		Assert.InRange(right.position.y, -64, -55);
		bossscript.bossLives = 0;
		Host.Frame();
		Assert.Equal(0, Count("metbotleft") + Count("metbotright"));
	}

	/// <summary>S7</summary>
	[Fact]
	public void BossLosesOneToABulletAndTwentyToARocketAndThrowsDebris()
	{
		// A bullet at (0, 30) costs the boss one life and adds a second metbotleft and a
		// mettopright. The bar's x scale is 0.35 per life, 199 * 0.35. A rocket costs 20 more
		// lives and adds a metsat.
		Play();
		Put("bullet", 0, 30);
		Host.Frame();
		Assert.Equal(199, bossscript.bossLives);
		Assert.Equal(2, Count("metbotleft"));
		Assert.Equal(1, Count("mettopright"));
		Assert.Equal(199 * 0.35f, Find<Transform>("bossbar").localScale.x, 3);
		Put("rocket", 0, 30);
		Host.Frame();
		Assert.Equal(179, bossscript.bossLives);
		Assert.Equal(1, Count("metsat"));
	}

	[Fact]
	public void BeatenBossRisesExplodingAndTheCountdownLoadsTheWin()
	{
		// bossLives -3 counts as beaten: one frame sets invincibility 100 and score 100000. The
		// boss then rises 10/60 per frame and wintime reads 1. With invincibility at 3, the next
		// frame loads level 3 and resets the score and bossLives.
		Play();
		Transform boss = Find<Transform>("boss");
		bossscript.bossLives = -3;
		Host.Frame();
		Assert.Equal(100, playerscript.invincibility);
		Assert.Equal(100000, playerscript.playerScore);
		float y = boss.position.y;
		Host.Frame();
		Assert.Equal(y + 10f / 60, boss.position.y, 4);
		Assert.Equal(1, winsky.wintime);
		playerscript.invincibility = 3;
		Host.Frame();
		Assert.Equal(3, Host.level);
		Assert.Equal(0, playerscript.playerScore);
		Assert.Equal(200, bossscript.bossLives);
	}

	/// <summary>S8</summary>
	[Fact]
	public void EnemyBlownUpByBulletsIsSentAwayForItsReward()
	{
		// The enemy closes on the origin by more than 3 in 30 frames. On its last life a bullet
		// sends it to x -400 or less, refills planetLives to 20, and sets score 1000, lifecount 51
		// and pickuptime 11.
		Play();
		followenemy enemy = Find<followenemy>("followenemy");
		float distance = Vector3.Distance(enemy.transform.position, Origin);
		Host.Frames(30);
		Assert.True(Vector3.Distance(enemy.transform.position, Origin) < distance - 3);
		enemy.planetLives = 1;
		Put("bullet", enemy.transform.position);
		Host.Frame();
		Assert.True(enemy.transform.position.x <= -400);
		Assert.Equal(20, enemy.planetLives);
		Assert.Equal(1000, playerscript.playerScore);
		Assert.Equal(51, playerscript.lifecount);
		Assert.Equal(11, playerscript.pickuptime);
	}

	[Fact]
	public void RocketCountsTenAndTheOtherEnemiesChaseOrFall()
	{
		// A rocket leaves planetLives at 10. The ghostman also closes in, and the faller at y
		// -49.9 reappears at y 60.
		Play();
		followenemy enemy = Find<followenemy>("followenemy");
		Transform ghost = Find<Transform>("ghostman"), faller = Find<Transform>("enemy");
		float distance = Vector3.Distance(ghost.position, Origin);
		Host.Frames(30);
		Put("rocket", enemy.transform.position);
		Host.Frame();
		Assert.Equal(10, enemy.planetLives);
		Assert.True(Vector3.Distance(ghost.position, Origin) < distance - 3);
		faller.position = new Vector3(0, -49.9f, 0);
		Host.Frame();
		Assert.Equal(60, faller.position.y);
	}

	/// <summary>S9</summary>
	[Fact]
	public void FrontMovesGrowsAndThrowsRocksBackToTheirCorners()
	{
		// left moves front by 20/60 in one frame. b sets its scale to (3, 3, 3), and a second
		// frame leaves it there. A mettopright rock on front goes to 35..44 on both axes.
		Play();
		Transform front = Find<Transform>("front");
		Host.Hold("left");
		Host.Hold("b");
		Host.Frame();
		Assert.Equal(-20f / 60, front.position.x, 4);
		Assert.Equal(new Vector3(3, 3, 3), front.localScale);
		Host.Frame();
		Assert.Equal(new Vector3(3, 3, 3), front.localScale);
		GameObject rock = Put("mettopright", front.position.x, front.position.y);
		Host.Frame();
		Assert.InRange(rock.transform.position.x, 35, 44);
		Assert.InRange(rock.transform.position.y, 35, 44);
	}

	/// <summary>S10</summary>
	[Fact]
	public void BackdropScrollsWinskyRisesAndTheScoreOutlivesALoad()
	{
		// winsky rises 5 per second from y -100, so it reads 2 * 5/60 above that after two frames,
		// and the sky offset y reads 0.01/60. With wintime 2 it stays still. playerScore is
		// static, so a score of 700 is still drawn after Load(2).
		Play();
		Transform rising = Find<Transform>("winsky");
		Host.Frames(2);
		Assert.Equal(-100 + 2 * 5f / 60, rising.position.y, 4);
		Assert.Equal(0.01f / 60, Find<Renderer>("sky").material.mainTextureOffset.y, 6);
		winsky.wintime = 2;
		Host.Frame();
		Assert.Equal(-100 + 2 * 5f / 60, rising.position.y, 4);
		playerscript.playerScore = 700;
		Host.Load(2);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text == "Score: 700");
	}
}
