// The build lists of both games, one builder a scene, by the build indexes that the scripts'
// LoadLevel calls use. Each builds its objects with the scripts, tags, colliders and prefab fields
// that the code looks up; missing art is a blank texture or skin, an explosion a plain object.
using System;
using UnityEngine;

/// <summary>
/// Each builder runs inside Host.Start or Host.Load once the previous scene's objects are gone.
/// Objects made with new GameObject join the scene at once, while Host.Prefab objects stay outside
/// it and serve only as templates: script fields such as player.bullet hold these templates or
/// their components, and Instantiate copies them into the scene. Make places an object with a
/// uniform scale. Solid adds a Collider so the host's box-overlap test sends trigger messages, and
/// Body turns a template into a moving Rigidbody.
/// </summary>
public static class Scenes
{
	/// <summary>0 how-to, 1 play, 2 game over, 3 win, 4 credits, 5 main menu.</summary>
	public static readonly Action[] Ship = { ShipHowTo, ShipPlay, ShipLose, ShipWin, ShipCredits, ShipMenu };

	/// <summary>0 title, 1 play, 2 win, 3 lose, 4 credits, 5 to 9 intermissions.</summary>
	public static readonly Action[] Plane = { PlaneTitle, PlanePlay, PlaneWin, PlaneLose, PlaneCredits, Intermission5, Intermission6, Intermission7, Intermission8, Intermission9 };

	/// <summary>
	/// Each call makes a new skin, so no two screens share one.
	/// </summary>
	static GUISkin Skin() => new GUISkin { name = "skin" };

	static Texture2D Blank() => new Texture2D { name = "blank" };

	/// <summary>
	/// Scripts take effects as a Transform; Instantiate on a component copies its whole object and
	/// returns the copy's matching component.
	/// </summary>
	static Transform Effect(string name) => Host.Prefab(name, "Untagged").transform;

	/// <summary>
	/// Objects made here are in the scene, so each script added to them gets Awake inside
	/// AddComponent, before the builder sets its fields; those fields are in place by Start, which
	/// comes on the next frame.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, float z, float size)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.position = new Vector3(x, y, z);
		made.transform.localScale = new Vector3(size, size, size);
		return made;
	}

	/// <summary>
	/// The collider reads position and localScale live, so a scale set after this call, like the
	/// boss's 12 by 4 by 2, reshapes the box.
	/// </summary>
	static GameObject Solid(string name, string tag, float x, float y, float z, float size)
	{
		GameObject made = Make(name, tag, x, y, z, size);
		made.AddComponent<Collider>();
		return made;
	}

	/// <summary>
	/// Components on a template get no Awake; Instantiate copies the Rigidbody's velocity into each
	/// copy, and the host then moves the copy by velocity times deltaTime every frame.
	/// </summary>
	static Rigidbody Body(GameObject prefab, float size, Vector3 velocity)
	{
		prefab.transform.localScale = new Vector3(size, size, size);
		prefab.AddComponent<Collider>();
		Rigidbody body = prefab.AddComponent<Rigidbody>();
		body.velocity = velocity;
		return body;
	}

	/// <summary>
	/// The template's name and tag are both the given tag; only the two bottom rocks get a script,
	/// and every rock is a box 3 units across.
	/// </summary>
	static Rigidbody Rock(string tag, Transform explosion, Vector3 velocity)
	{
		GameObject rock = Host.Prefab(tag, tag);
		if (tag == "metbotleft")
			rock.AddComponent<metbotleft>().explosion = explosion;
		if (tag == "metbotright")
			rock.AddComponent<metbotright>().explosion = explosion;
		return Body(rock, 3, velocity);
	}

	/// <summary>
	/// Tagged MainCamera so Camera.main finds it; with the identity rotation it looks along +z, so
	/// a camera at z -60 sees scenes near z 0 lying 60 units ahead.
	/// </summary>
	static GameObject Eye(float z)
	{
		GameObject eye = Make("camera", "MainCamera", 0, 0, z, 1);
		eye.AddComponent<Camera>();
		return eye;
	}

	static void ShipHowTo() => new GameObject("menu").AddComponent<tutorial>().customSkin = Skin();
	static void ShipLose() => new GameObject("menu").AddComponent<lose>().customSkin = Skin();
	static void ShipWin() => new GameObject("menu").AddComponent<win>().customSkin = Skin();
	static void ShipCredits() => new GameObject("menu").AddComponent<credits>().customSkin = Skin();
	static void ShipMenu() => new GameObject("menu").AddComponent<mainmenu>().customSkin = Skin();

	static void ShipPlay()
	{
		Transform explosion = Effect("explosion");
		GameObject bullet = Host.Prefab("bullet", "bullet");
		bullet.AddComponent<bulletscript>().explosion = explosion;
		GameObject rocket = Host.Prefab("rocket", "rocket");
		rocketscript flight = rocket.AddComponent<rocketscript>();
		flight.rocketSpeed = 30;
		flight.rocketLives = 3;
		flight.explosion = explosion;
		GameObject ammo = Host.Prefab("bulletpickup", "bulletpickup");
		ammo.AddComponent<bulletpickup>().explosion = explosion;
		GameObject rockets = Host.Prefab("rocketpickup", "rocketpickup");
		rockets.AddComponent<rocketpickup>().explosion = explosion;
		GameObject life = Host.Prefab("lifepickup", "lifepickup");
		life.AddComponent<lifepickup>().explosion = explosion;

		GameObject craft = Solid("ship", "Player", 0, 0, 0, 2);
		craft.AddComponent<Animation>();
		craft.AddComponent<ship>();
		playerscript player = craft.AddComponent<playerscript>();
		player.playerSpeed = 20;
		player.playerLives = 3;
		// Each bullet copy flies up at 60 units a second; copies of the rocket and the pickups
		// start still.
		player.bullet = Body(bullet, 0.5f, new Vector3(0, 60, 0));
		player.rocket = Body(rocket, 1, new Vector3(0, 0, 0));
		player.bulletpickup = Body(ammo, 2, new Vector3(0, 0, 0));
		player.rocketpickup = Body(rockets, 2, new Vector3(0, 0, 0));
		player.lifepickup = Body(life, 2, new Vector3(0, 0, 0));
		player.explosion = explosion;
		player.exhaust = Effect("exhaust");
		player.pxplosion = Effect("pxplosion");
		player.customSkin = Skin();
		// The first ammo comes to the ship from the left, where later ammo pickups appear.
		UnityEngine.Object.Instantiate(player.bulletpickup, new Vector3(-40, 0, 0), Quaternion.identity);

		frontscript front = Solid("front", "front", 0, 5, 0, 2).AddComponent<frontscript>();
		front.frontSpeed = 20;
		front.explosion = explosion;

		// Solid makes a cube 1 unit across; the next line widens the boss's box to 12 across and 4
		// high.
		GameObject boss = Solid("boss", "boss", 0, 30, 0, 1);
		boss.transform.localScale = new Vector3(12, 4, 2);
		bossscript pulse = boss.AddComponent<bossscript>();
		pulse.explosion = explosion;
		pulse.mettopleft = Rock("mettopleft", explosion, new Vector3(-5, 5, 0));
		pulse.mettopright = Rock("mettopright", explosion, new Vector3(5, 5, 0));
		pulse.metbotleft = Rock("metbotleft", explosion, new Vector3(0, 0, 0));
		pulse.metbotright = Rock("metbotright", explosion, new Vector3(0, 0, 0));
		pulse.metleft = Rock("metleft", explosion, new Vector3(-8, 0, 0));
		pulse.metright = Rock("metright", explosion, new Vector3(8, 0, 0));
		pulse.metsat = Rock("metsat", explosion, new Vector3(0, 0, -30));
		Make("bossbar", "Untagged", 0, 42, 0, 1).AddComponent<bossbar>();
		// Two bottom rocks are in play from the start; each copy gets Awake only after all fields,
		// including its script's explosion, have been copied.
		UnityEngine.Object.Instantiate(pulse.metbotleft, new Vector3(-40, -20, 0), Quaternion.identity);
		UnityEngine.Object.Instantiate(pulse.metbotright, new Vector3(40, -30, 0), Quaternion.identity);

		Solid("followenemy", "enemy", 30, 40, 0, 3).AddComponent<followenemy>().explosion = explosion;
		Solid("ghostman", "enemy", -30, 40, 0, 2).AddComponent<ghostman>();
		Solid("enemy", "enemy", 10, 60, 0, 2).AddComponent<enemyscript>();

		// The Renderer is added first, so it already exists when sky's Awake runs inside
		// AddComponent.
		GameObject backdrop = Make("sky", "Untagged", 0, 0, 30, 100);
		backdrop.AddComponent<Renderer>();
		backdrop.AddComponent<sky>();
		Make("winsky", "Untagged", 0, -100, 29, 100).AddComponent<winsky>();
		Make("scorerec", "Untagged", 0, 0, 0, 1).AddComponent<scorerec>();
		Make("level", "Untagged", 0, 0, 0, 1).AddComponent<level1>();
	}

	static void PlaneTitle()
	{
		GameObject title = new GameObject("menu");
		openingscreen screen = title.AddComponent<openingscreen>();
		screen.customSkin = Skin();
		screen.scustomSkin = Skin();
		title.AddComponent<guigui>();
	}

	static void PlaneWin() => new GameObject("menu").AddComponent<winScript>().customSkin = Skin();
	static void PlaneLose() => new GameObject("menu").AddComponent<losescreen>().customSkin = Skin();

	static void PlaneCredits()
	{
		creditscreen screen = new GameObject("menu").AddComponent<creditscreen>();
		screen.customSkin = Skin();
		screen.scustomSkin = Skin();
	}

	static void PlanePlay()
	{
		Transform explosion = Effect("explosion"), hit = Effect("hitexplosion");
		Eye(-60).AddComponent<camScript3>().fadeOutTexture = Blank();
		// A thin 300 by 300 box at z 1. Every Solid at z 1 within about 150 units overlaps it: the
		// plane's box, for example, spans z 0 to 2 against 0.95 to 1.05. So each such object gets
		// OnTriggerEnter with it on the first frame.
		Solid("plplane", "plplane", 0, 0, 1, 1).transform.localScale = new Vector3(300, 300, 0.1f);
		GameObject bullet = Host.Prefab("bullet", "bullet");
		bullet.AddComponent<bulletscript>().explosion = explosion;

		bScript plane = Solid("plane", "butterfly", 0, -10, 1, 2).AddComponent<bScript>();
		// The plane's bullet template has no velocity, so its copies stand still unless a script
		// moves them.
		plane.bullet = Body(bullet, 0.5f, new Vector3(0, 0, 0));
		plane.explosion = explosion;
		plane.hitexplosion = hit;
		Solid("cursor", "cursor", 0, 0, 1, 2).AddComponent<cScript>();

		GameObject duck = Solid("duck", "b2fly", 0, 15, 1, 8);
		duck.AddComponent<Animation>();
		b2Script big = duck.AddComponent<b2Script>();
		big.explosion = explosion;
		big.hitexplosion = hit;
		// The clips carry only a name; nothing is played.
		big.hitSound = new AudioClip { name = "hit" };
		big.hitbangSound = new AudioClip { name = "hitbang" };
		Solid("building", "building", -30, -25, 1, 6);
		Solid("building", "building", 30, -25, 1, 6);
		Solid("fairy", "fairy", -12, 10, 1, 2).AddComponent<fairySript>();
		Solid("fairy", "fairy", 12, 0, 1, 2).AddComponent<fairySript>();

		pupScript game = Make("game", "Untagged", 0, 0, 0, 1).AddComponent<pupScript>();
		game.hitexplosion = hit;
		game.customSkin = Skin();
		Make("lifebar", "Untagged", -20, -33, 0, 1).AddComponent<LifeKeeper>();
		Make("scorebar", "Untagged", 0, -33, 0, 1).AddComponent<ScoreKeeper>();
		Make("levelbar", "Untagged", 20, -33, 0, 1).AddComponent<levelKeeper>();
	}

	/// <summary>A click fades out to a random level from 1 to 4; movers cross the screen.</summary>
	static void Intermission5()
	{
		Transform explosion = Effect("explosion");
		Eye(-60).AddComponent<camScript1>().fadeOutTexture = Blank();
		Make("clicker", "Untagged", 0, 0, 0, 1).AddComponent<onClickChange>();
		Solid("one", "Untagged", -40, 0, 0, 2).AddComponent<oneScript>().explosion = explosion;
		Solid("two", "Untagged", -40, 20, 0, 2).AddComponent<twoScript>().explosion = explosion;
		// The box of startfly spans z 3 to 5, clear of the z -1 to 1 boxes of one and two, so
		// these never touch whatever their x and y.
		Solid("startfly", "butterfly", 0, 1, 4, 2).AddComponent<startfly>();
		GameObject sparks = Make("power", "Untagged", 0, -10, 0, 1);
		// The ParticleSystem exists before power's Awake, which runs inside AddComponent.
		sparks.AddComponent<ParticleSystem>();
		sparks.AddComponent<power>();
	}

	/// <summary>A click, or a broken joint, fades out to level 5; a texture fades in; two posts leave copies; a craft steers to "shipD".</summary>
	static void Intermission6()
	{
		Transform explosion = Effect("explosion"), wexplosion = Effect("wexplosion"), life = Effect("life");
		Eye(-60).AddComponent<camScript0>().fadeOutTexture = Blank();
		Make("fade", "Untagged", 0, 0, 0, 1).AddComponent<FadeScript>().theTexture = Blank();
		pScript post = Solid("p", "Untagged", -10, 0, 1, 2).AddComponent<pScript>();
		post.explosion = explosion;
		post.wexplosion = wexplosion;
		post.life = life;
		sevenScript seven = Solid("seven", "Untagged", 10, 0, 1, 2).AddComponent<sevenScript>();
		seven.explosion = explosion;
		seven.wexplosion = wexplosion;
		seven.life = life;
		// A target with no script, tagged shipD and 50 units along +z; FindWithTag returns it
		// while it lives.
		Make("shipD", "shipD", 0, 0, 50, 1);
		Make("craft", "Untagged", 0, 20, 0, 1).AddComponent<bScript1>();
		Make("joint", "Untagged", 0, 0, 0, 1).AddComponent<breakforced>().explosion = explosion;
	}

	/// <summary>A crosser hits a building, which fades out to level 5.</summary>
	static void Intermission7()
	{
		Eye(-60).AddComponent<camScript2>().fadeOutTexture = Blank();
		// The crosser's box starts at x -61 to -59 and the building's at -3 to 3, so the trigger
		// fires only after the crosser has moved more than 56 units.
		Solid("crosser", "Untagged", -60, 0, 1, 2).AddComponent<onHitChange>();
		Solid("building", "building", 0, 0, 1, 6);
	}

	/// <summary>Fades out at start, to level 1.</summary>
	static void Intermission8()
	{
		Eye(-60).AddComponent<camScript4>().fadeOutTexture = Blank();
		Make("starter", "Untagged", 0, 0, 0, 1).AddComponent<onStartChange>();
	}

	/// <summary>Fades out at start, to level 1.</summary>
	static void Intermission9()
	{
		Eye(-60).AddComponent<camScript5>().fadeOutTexture = Blank();
		Make("starter", "Untagged", 0, 0, 0, 1).AddComponent<onkillStartChange>();
	}
}
