/*
 * Drives the plane game's scenes through Host one frame at a time and checks the title and end
 * screens, firing and braking, the cursor and the duck, fairy scoring, the fades and the small
 * movers. Each test starts a scene by index with Host.Start and sets input with Hold, Button,
 * Mouse or Click. It then steps with Frame or Frames and reads the scripts' static counters, the
 * objects found through Stage, Host.drawn and Host.log. Counters such as cLife survive a Start, so
 * a test either sets them after Play or, as with cLife, checks what Play does to a value set
 * before it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Stage;

public class PlaneTests
{
	/// <summary>The play scene after its first frame, whose Start calls reset the other shared counters.</summary>
	static void Play()
	{
		// Scene index 1 is the play scene. The extra Frame lets the scripts' Start calls run, so
		// the counters they reset hold their starting values before a test changes them.
		Host.Start(Scenes.Plane, 1);
		Host.Frame();
	}

	/// <summary>
	/// First throws if no texture was drawn in the last frame, so callers read this only while a
	/// fade is on screen.
	/// </summary>
	static float FadeAlpha() => Host.drawn.First(d => d.kind == "texture").alpha;

	/// <summary>P1</summary>
	[Fact]
	public void TitleShowsItsTextAndAClickStarts()
	{
		// Index 0 shows the "Click to Start" text, and a click at the screen centre loads level 1.
		Host.Start(Scenes.Plane, 0);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text == "Click to Start");
		Host.Click(320, 240);
		Assert.Equal(1, Host.level);
	}

	[Fact]
	public void EndScreensLeadToTheCreditsAndBackAndEscapeQuits()
	{
		// Levels 2 and 3 each go to level 4 on a click, and a click there loads level 1. Load(3)
		// jumps straight to the other screen so that both are tried, and escape on level 4 sets
		// Host.quit.
		Host.Start(Scenes.Plane, 2);
		Host.Click(320, 240);
		Assert.Equal(4, Host.level);
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text == "Click to Play");
		Host.Click(320, 240);
		Assert.Equal(1, Host.level);
		Host.Load(3);
		Host.Click(320, 240);
		Assert.Equal(4, Host.level);
		Host.Hold("escape");
		Host.Frame();
		Assert.True(Host.quit);
	}

	/// <summary>P2</summary>
	[Fact]
	public void HeldButtonFiresABulletAlongThePlanesFacingEveryEleventhFrame()
	{
		// Ten frames of held button give no bullet and the eleventh gives one, so shots are eleven
		// frames apart; eleven more frames add exactly one. facing is read before the firing
		// frame, and each velocity axis must equal facing times 1000/60, which is 1000 scaled by
		// Time.deltaTime.
		Play();
		Transform plane = Find<Transform>("plane");
		Host.Button(true);
		Host.Frames(10);
		Assert.Equal(0, Count("bullet"));
		Vector3 facing = plane.forward;
		Host.Frame();
		Rigidbody shot = Find<Rigidbody>("bullet");
		Assert.Equal(plane.position.x, shot.transform.position.x, 0);
		Assert.Equal(facing.x * 1000 / 60, shot.velocity.x, 3);
		Assert.Equal(facing.y * 1000 / 60, shot.velocity.y, 3);
		Host.Frames(11);
		Assert.Equal(2, Count("bullet"));
	}

	[Fact]
	public void SpaceBrakesToNoLessThanSixAndTheSpeedComesBackToFifteen()
	{
		// After twenty frames the speed is 15. One frame of held space takes it to 14, and twenty
		// more frames stop at 6 instead of going lower.
		Play();
		Host.Frames(20);
		Assert.Equal(15, bScript.moveSpeed);
		Host.Hold("space");
		Host.Frame();
		Assert.Equal(14, bScript.moveSpeed);
		Host.Frames(20);
		Assert.Equal(6, bScript.moveSpeed);
	}

	[Fact]
	public void PlaneLosesItsLifeOnABuildingThenFallsExplodingAndFades()
	{
		// At (30, -25, 1) the plane loses its life in one frame. On the next frame there are three
		// more explosions, the plane is lower, the fade alpha has risen and loseTime reads 4.
		Play();
		Transform plane = Find<Transform>("plane");
		plane.position = new Vector3(30, -25, 1);
		Host.Frame();
		Assert.Equal(0, bScript.bLife);
		float alpha = FadeAlpha(), y = plane.position.y;
		int explosions = Count("explosion");
		Host.Frame();
		Assert.Equal(explosions + 3, Count("explosion"));
		Assert.True(plane.position.y < y);
		Assert.True(FadeAlpha() > alpha);
		Assert.Equal(4, pupScript.loseTime);
	}

	[Fact]
	public void BulletIsKeptNearTheCursorsPlaneAndGoesPastTheEdgeOrOnTheDuck()
	{
		// Three bullets: one at z 3.5 is moved to z 1, one at x 200 is gone, and one at (3, 15, 1)
		// is gone after costing the duck one of its 100 lives.
		Play();
		Rigidbody bullet = Find<bScript>("plane").bullet;
		Transform kept = ((Rigidbody)Object.Instantiate(bullet, new Vector3(-50, -30, 3.5f), Quaternion.identity)).transform;
		Object gone = Object.Instantiate(bullet, new Vector3(200, 0, 1), Quaternion.identity);
		Object hit = Object.Instantiate(bullet, new Vector3(3, 15, 1), Quaternion.identity);
		Host.Frame();
		Assert.Equal(1, kept.position.z);
		Assert.False(gone);
		Assert.False(hit);
		Assert.Equal(99, b2Script.bigDuckLife);
	}

	/// <summary>P3</summary>
	[Fact]
	public void CursorFliesToThePointUnderTheMouseAndEachStartAddsTenLives()
	{
		// cLife is set before Play, and Play turns 1 into 11, so the play scene adds ten to what
		// is left instead of resetting it.
		cScript.cLife = 1;
		Play();
		Assert.Equal(11, cScript.cLife);
		Transform cursor = Find<Transform>("cursor");
		// Screen x 560 lies right of the 640-pixel centre, and y 240 is mid-height, so ten frames
		// bring the cursor right of the origin at about y 0.
		Host.Mouse(560, 240);
		Host.Frames(10);
		Assert.InRange(cursor.position.x, 10, 36);
		Assert.InRange(cursor.position.y, -1, 1);
	}

	[Fact]
	public void CursorJumpsBackInsideItsBoundsAndKeepsItsSpeed()
	{
		// With the mouse far off screen, a cursor at (90, -90, 5) is put at (30, -30, 1) in one
		// frame, and the speed set to 40 reads 100 afterwards.
		Play();
		Transform cursor = Find<Transform>("cursor");
		Host.Mouse(-1000, -1000);
		cursor.position = new Vector3(90, -90, 5);
		cScript.speed = 40;
		Host.Frame();
		Assert.Equal(new Vector3(30, -30, 1), cursor.position);
		Assert.Equal(100, cScript.speed);
	}

	/// <summary>P4</summary>
	[Fact]
	public void DuckLosesALifeABulletAndRefillsSinkingFasterAtZero()
	{
		// A bullet at the duck costs one life and is removed. At one life the next hit refills the
		// duck to 100 and sets metSpeed 10 and winTimerer 99. The duck then sinks 10/60 per frame,
		// metSpeed times deltaTime.
		Play();
		Transform duck = Find<Transform>("duck");
		Assert.True(duck.animation.isPlaying);
		Put("bullet", duck.position);
		Host.Frame();
		Assert.Equal(99, b2Script.bigDuckLife);
		Assert.Equal(0, Count("bullet"));
		b2Script.bigDuckLife = 1;
		Put("bullet", duck.position);
		Host.Frame();
		Assert.Equal(100, b2Script.bigDuckLife);
		Assert.Equal(10, b2Script.metSpeed);
		Assert.Equal(99, Find<pupScript>("game").winTimerer);
		float y = duck.position.y;
		Host.Frame();
		Assert.Equal(y - 10f / 60, duck.position.y, 4);
	}

	[Fact]
	public void PlaneTouchingTheDuckCostsBothTheirLives()
	{
		// Putting the plane on the duck sets bLife to 0 and costs the cursor one of its lives.
		Play();
		int cursorLives = cScript.cLife;
		Find<Transform>("plane").position = Find<Transform>("duck").position;
		Host.Frame();
		Assert.Equal(0, bScript.bLife);
		Assert.Equal(cursorLives - 1, cScript.cLife);
	}

	/// <summary>P5</summary>
	[Fact]
	public void FairyScoresOnTheCursorAndComesBackAtTheTop()
	{
		// At y -29.9 the fairy goes in one frame to y 10, with x in -20..19. Put on the cursor, it
		// adds 1 to totScore, and thirty frames later it is above y 5 again.
		Play();
		Transform fairy = Find<Transform>("fairy");
		fairy.position = new Vector3(-12, -29.9f, 1);
		Host.Frame();
		Assert.Equal(10, fairy.position.y);
		Assert.InRange(fairy.position.x, -20, 19);
		fairy.position = Find<Transform>("cursor").position;
		Host.Frame();
		Assert.Equal(1, pupScript.totScore);
		Host.Frames(30);
		Assert.True(fairy.position.y > 5);
	}

	[Fact]
	public void EveryFourthFairySpeedsUpAndScoresAndTheWinLoadsAfterItsBurst()
	{
		// totScore 4 gives cursor speed 101 and a levelbar x scale of 0.15, and sets totScore back
		// to 0. After the plane hits the building, level 1 lasts seven frames and level 2 loads
		// within three more. Two clicks lead back to play with bLife at 1.
		Play();
		pupScript.totScore = 4;
		Host.Frame();
		Assert.Equal(101, cScript.speed);
		Assert.Equal(0.15f, Find<Transform>("levelbar").localScale.x, 4);
		Assert.Equal(0, pupScript.totScore);
		Host.Frames(90);
		Find<Transform>("plane").position = new Vector3(30, -25, 1);
		Host.Frames(7);
		Assert.Equal(1, Host.level);
		Host.Frames(3);
		Assert.Equal(2, Host.level);
		Host.Click(320, 240);
		Host.Click(320, 240);
		Host.Frame();
		Assert.Equal(1, bScript.bLife);
	}

	[Fact]
	public void LoseTimeLoadsTheLoseScreenAndTheBarsFollowTheCounters()
	{
		// totScore 2 and cLife 10 draw "100" and set the lifebar x scale to 3 and the scorebar x
		// scale to 1.6. loseTime 200 loads level 3 in one frame, and bLife reads 1 again.
		Play();
		pupScript.totScore = 2;
		cScript.cLife = 10;
		Host.Frame();
		Assert.Contains(Host.drawn, d => d.text == "100");
		Assert.Equal(3, Find<Transform>("lifebar").localScale.x, 4);
		Assert.Equal(1.6f, Find<Transform>("scorebar").localScale.x, 4);
		pupScript.loseTime = 200;
		Host.Frame();
		Assert.Equal(3, Host.level);
		Assert.Equal(1, bScript.bLife);
	}

	/// <summary>P6: onkillStartChange fades the screen out at start; full, it loads the camera's level.</summary>
	[Fact]
	public void FadeOutAtStartReachesFullAndThenLoads()
	{
		// On level 9 the alpha reaches 1 within two frames while the level is still 9, and level 1
		// loads on the next frame. Level 8 also ends on level 1 within three frames.
		Host.Start(Scenes.Plane, 9);
		Host.Frames(2);
		Assert.Equal(1, FadeAlpha());
		Assert.Equal(9, Host.level);
		Host.Frame();
		Assert.Equal(1, Host.level);
		Host.Start(Scenes.Plane, 8);
		Host.Frames(3);
		Assert.Equal(1, Host.level);
	}

	[Fact]
	public void HeldClickFadesFromClearToFullOverThreeSecondsThenLoads()
	{
		// The alpha is recorded only while level 6 is current, so it holds the last value before
		// the load. The loop stops at the load or after 300 frames. About 200 frames at 60 per
		// second matches the test's three seconds. Level 5 then goes within three frames to a
		// level from 1 to 4, and the log holds that number.
		Host.Start(Scenes.Plane, 6);
		Host.Button(true);
		float alpha = 0;
		int frames = 0;
		for (; frames < 300 && Host.level == 6; frames++)
		{
			Host.Frame();
			if (Host.level == 6)
				alpha = FadeAlpha();
		}
		Assert.Equal(5, Host.level);
		Assert.Equal(1, alpha);
		Assert.InRange(frames, 195, 205);
		Host.Frames(3);
		Assert.InRange(Host.level, 1, 4);
		Assert.Contains(Host.level.ToString(), Host.log);
	}

	[Fact]
	public void ContactFadesOutAndTheCrosserWraps()
	{
		// After 100 frames on level 7 the alpha is above 0.7. The crosser at x 599.9 wraps to -600
		// in one frame, and level 5 loads within 100 more frames.
		Host.Start(Scenes.Plane, 7);
		Transform crosser = Find<Transform>("crosser");
		Host.Frames(100);
		Assert.True(FadeAlpha() > 0.7f);
		crosser.position = new Vector3(599.9f, 50, 1);
		Host.Frame();
		Assert.Equal(-600, crosser.position.x, 0);
		Host.Frames(100);
		Assert.Equal(5, Host.level);
	}

	[Fact]
	public void BrokenJointExplodesFadesAndLogsItsForce()
	{
		// SendMessage calls OnJointBreak at once with force 5, so the three explosions and the log
		// line exist before the next Frame.
		Host.Start(Scenes.Plane, 6);
		Host.Frame();
		Find<Transform>("joint").gameObject.SendMessage("OnJointBreak", 5f);
		Assert.Equal(3, Count("explosion"));
		Assert.Contains("A joint has just been broken!, force: 5", Host.log);
		Host.Frame();
		Assert.True(FadeAlpha() > 0);
	}

	[Fact]
	public void FadeTextureComesInThreeSecondsAfterALoadAndGoesAfterTen()
	{
		// Level 6 is loaded after 30 title frames. 211 frames later the last drawn item has alpha
		// 0.5. The fade object is still there 380 frames on and gone within 20 more.
		Host.Start(Scenes.Plane, 0);
		Host.Frames(30);
		Host.Load(6);
		Host.Frames(211);
		Assert.Equal(0.5f, Host.drawn.Last().alpha, 2);
		Host.Frames(380);
		Assert.Equal(1, Count("fade"));
		Host.Frames(20);
		Assert.Equal(0, Count("fade"));
	}

	/// <summary>P7</summary>
	[Fact]
	public void MoversCrossAndWrapAndPowerPlaysItsParticles()
	{
		// Each mover is put just inside its wrap edge so that one frame wraps it: one and two go
		// to x -40 with a new y in their ranges, and startfly goes to z 4. Holding p plays the
		// power particles, and holding space stops them.
		Host.Start(Scenes.Plane, 5);
		Transform one = Find<Transform>("one"), two = Find<Transform>("two"), fly = Find<Transform>("startfly");
		one.position = new Vector3(39.9f, 0, 0);
		two.position = new Vector3(39.99f, 50, 0);
		fly.position = new Vector3(0, 1, -3.99f);
		Host.Hold("p");
		Host.Frame();
		Assert.Equal(-40, one.position.x);
		Assert.InRange(one.position.y, -16, 15);
		Assert.Equal(-40, two.position.x);
		Assert.InRange(two.position.y, 9, 89);
		Assert.Equal(4, fly.position.z);
		Assert.InRange(fly.position.y, 1, 2);
		ParticleSystem sparks = Find<ParticleSystem>("power");
		Assert.True(sparks.isPlaying);
		Host.Hold("space");
		Host.Frame();
		Assert.False(sparks.isPlaying);
	}

	[Fact]
	public void PostsLeaveACopyEachFrameAndExplodeByWhatTouchesThem()
	{
		// Two frames on level 6 leave four "life" copies. A butterfly put on p and a cursor put on
		// seven give an explosion at (-10, 0, 1) and a wexplosion at (10, 0, 1), and craft falls
		// below y -20.
		Host.Start(Scenes.Plane, 6);
		Host.Frames(2);
		Assert.Equal(4, Count("life"));
		Put("butterfly", Find<Transform>("p").position);
		Put("cursor", Find<Transform>("seven").position);
		Host.Frame();
		Assert.Equal(new Vector3(-10, 0, 1), Find<Transform>("explosion").position);
		Assert.Equal(new Vector3(10, 0, 1), Find<Transform>("wexplosion").position);
		Assert.True(Find<Transform>("craft").position.y < -20);
	}
}
