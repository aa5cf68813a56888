/*
 * Checks the gravity-flip runner, mostly in the example scene that Runner builds and partly
 * through single scripts. Tests drive it with Iniciar, Fire1, touches and collisions. They read
 * gravity, player position, kinematic state, UI text and the PlayerPrefs keys MAXS, GravityPoints
 * and Puede. Movement and flips are expected only after Iniciar.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The gravity-flip runner, in the example's scene where it needs the player.</summary>
public class RunnerTests : Play
{
	/// <summary>
	/// Built lazily, so the scene is cleared first and tests that never touch Game never build it.
	/// </summary>
	Runner runner;

	/// <summary>The example's scene, built on first use.</summary>
	Runner Game => runner ??= new Runner();
	Transform P => Game.player.transform;
	Rigidbody Body => Game.player.GetComponent<Rigidbody>();

	[Fact]
	public void Runner_moves_and_flips_gravity_only_after_Iniciar()
	{
		Assert.False(Game.phys.Jugar);
		Host.Press("Fire1");
		Host.Run(0.1f);
		Assert.Equal(0, P.position.x);
		// Before Iniciar, Fire1 neither moves the player nor changes the default -9.81 gravity.
		Assert.Equal(-9.81f, Physics.gravity.y);
		Game.phys.Iniciar();
		Host.Run(Host.Step);
		Assert.Equal(0.15f, P.position.x, 4);
		Host.Press("Fire1");
		Host.Run(0.5f);
		// Fire1 flips gravity to +12.81 and the camera settles between y -3 and 0; the water sets
		// it to -12.81.
		Assert.Equal(12.81f, Physics.gravity.y);
		Assert.InRange(Game.cam.transform.position.y, -3, 0);
		Host.Trigger("OnTriggerEnter", Game.player, Game.water);
		Assert.Equal(-12.81f, Physics.gravity.y);
	}

	[Fact]
	public void Spike_death_saves_the_best_and_returns_to_the_checkpoint_for_two_seconds()
	{
		Game.phys.Iniciar();
		Host.Run(1);
		Host.Collide(Game.player, Game.spike);
		// The stored best is three times the distance; the player turns kinematic and one ad is
		// counted.
		Assert.Equal(Game.distancia.distance * 3, PlayerPrefs.GetInt("MAXS"));
		Assert.True(Body.isKinematic);
		Assert.Equal(1, Game.adService.ads);
		Host.Run(1.9f);
		Assert.True(Body.isKinematic);
		// For 2 seconds the player stays kinematic within 2 units ahead of the checkpoint, then is
		// released.
		Assert.InRange(P.position.x - Game.checkpoint.transform.position.x, 0, 2);
		Host.Run(0.1f);
		Assert.False(Body.isKinematic);
	}

	[Fact]
	public void Deaths_ask_for_ads_by_count_and_spikes_hit_while_not_playing_become_triggers()
	{
		Game.phys.Iniciar();
		for (int i = 0; i < 6; i++)
		{
			Host.Collide(Game.player, Game.spike);
			Host.Run(2.1f);
		}
		// Each death is followed by 2.1 seconds, past the recovery; six deaths give 2 ad requests,
		// one an interstitial.
		Assert.Equal((2, 1), (Game.adService.ads, Game.adService.interstitials));
		var untagged = Runner.Make("blade", 0, 0, typeof(Collider), typeof(Perdio));
		Host.Collide(Game.player, untagged);
		Assert.True(Body.isKinematic);
		Game.phys.PauseGame();
		Host.Collide(Game.player, Game.spike);
		// While paused, a spike hit makes the spike's collider a trigger and requests no ad.
		Assert.True(Game.spike.GetComponent<Collider>().isTrigger);
		Assert.Equal(2, Game.adService.ads);
	}

	[Fact]
	public void Checkpoint_notice_shows_for_two_and_a_half_seconds_on_the_first_entry_only()
	{
		Assert.False(On(Game.checkPointNotice));
		Host.Run(Host.Step);
		Host.Trigger("OnTriggerEnter", Game.player, Game.checkpoint);
		// The runs at 2.4 and 2.6 seconds bracket the 2.5-second notice, and a second entry does
		// not show it.
		Host.Run(2.4f);
		Assert.True(On(Game.checkPointNotice));
		Host.Run(0.2f);
		Assert.False(On(Game.checkPointNotice));
		Host.Trigger("OnTriggerEnter", Game.player, Game.checkpoint);
		Assert.False(On(Game.checkPointNotice));
	}

	[Fact]
	public void Score_is_three_times_the_whole_distance_and_only_a_higher_best_is_kept()
	{
		PlayerPrefs.SetInt("MAXS", 50);
		// At x 12.8 the whole distance is 12, so the score is 3 × 12 = 36, below the stored 50.
		P.position = At(12.8f, 1);
		Host.Run(Host.Step);
		Assert.Equal("MaxScore: 50", Game.distancia.distanceTextMesh2.text);
		Assert.Equal("Score: 36", Game.distancia.distanceTextMesh1.text);
		Game.distancia.MAXSCORE();
		Assert.Equal(50, PlayerPrefs.GetInt("MAXS"));
		P.position = At(20, 1);
		Host.Run(Host.Step);
		Game.distancia.MAXSCORE();
		// At x 20 the score is 60, above 50, so it becomes the best.
		Assert.Equal("MaxScore: 60", Game.distancia.distanceTextMesh2.text);
	}

	[Fact]
	public void Gravity_points_count_while_airborne_and_are_added_to_the_stored_total()
	{
		var points = Game.gravityPoints;
		Host.Run(0.1f);
		Assert.Equal(0, points.puntosActuales);
		Assert.True(PlayerPrefs.HasKey("GravityPoints"));
		P.position = At(0, 5);
		Host.Run(0.1f);
		// No points accrue on the ground; at y 5 the counter reads 10 after 0.1 seconds.
		Assert.Equal("10", points.puntos.text);
		PlayerPrefs.SetInt("GravityPoints", 5);
		Game.phys.FinishedLevel();
		// FinishedLevel adds the 10 earned to the stored 5 for 15 and resets the count;
		// GuardarPuntos then adds 4 to reach 19.
		Assert.Equal(("10", "15", 0), (points.GravityPoints1.text, points.TotalGBFinish.text, points.puntosActuales));
		points.puntosActuales = 4;
		points.GuardarPuntos();
		Assert.Equal(("19", 19), (points.TotalGP.text, PlayerPrefs.GetInt("GravityPoints")));
	}

	[Fact]
	public void Special_level_ends_once_at_its_finish_line()
	{
		Game.phys.Iniciar();
		Game.phys.SpecialLevelToPlay(2);
		P.position = At(634.9f, 5);
		Host.Run(Host.Step);
		Assert.False(Game.phys.Jugar);
		Assert.True(Plays(Game.finishedAnimation, "FinishedPoints"));
		int saved = PlayerPrefs.GetInt("GravityPoints");
		Host.Run(0.1f);
		// At x 634.9 special level 2 ends; the stored points do not change afterwards, so the
		// finish runs once.
		Assert.Equal(saved, PlayerPrefs.GetInt("GravityPoints"));
		P.position = At(0, 5);
		Game.phys.Iniciar();
		Host.Press("Fire1");
		Host.Run(Host.Step);
		Assert.Equal(12.81f, Physics.gravity.y);
	}

	[Fact]
	public void Special_levels_unlock_show_cull_and_revert()
	{
		var levels = Wire(Add<ObjectActivation>());
		levels.PuntosRequeridos = new[] { 0, 100, 200, 300, 400 };
		levels.LevelsText = Objects(5);
		levels.LevelsUnavaliable = Objects(5);
		PlayerPrefs.SetInt("GravityPoints", 150);
		levels.ActiveLevels();
		// 150 points meet the 0 and 100 thresholds, unlocking only the first two levels.
		Assert.Equal(new[] { true, true, false, false, false }, levels.LevelsText.Select(On));
		Assert.Equal(new[] { false, false, true, true, true }, levels.LevelsUnavaliable.Select(On));

		levels.player.transform.position = At(100, 0);
		levels.colorNormal = new Color(1, 1, 1);
		var children = new[] { 105f, 120f, 140f }.Select(x => Runner.Make("c", x, 0)).ToArray();
		foreach (var c in children) c.transform.parent = levels.ObjLevel1.transform;
		var far = Runner.Make("far", 200, 0);
		far.transform.parent = levels.ObjFondo.transform;
		levels.ActiveLevel1(1);
		Assert.All(children, c => Assert.True(On(c)));
		Assert.Equal((0f, 1f, 0.7f), (RenderSettings.fogColor.r, RenderSettings.fogColor.g, RenderSettings.fogColor.b));
		Assert.Same(levels.audiolevel1, levels.AudioGlobo.GetComponent<AudioSource>().clip);
		Host.Run(Host.Step);
		// Level 1 first shows all its children, then after one step keeps only the one at x 120
		// and hides the background child at 200.
		Assert.Equal(new[] { false, true, false }, children.Select(On));
		Assert.False(On(far));

		var obstacle = Runner.Make("obstacle", 0, 0);
		obstacle.tag = "Finish";
		levels.detector.AddComponent<DeleteScript>();
		levels.RevertLevel();
		Assert.All(children, c => Assert.False(On(c)));
		Assert.Equal(1, RenderSettings.fogColor.g);
		Assert.Same(levels.audioNormal, levels.AudioGlobo.GetComponent<AudioSource>().clip);
		Assert.Equal(levels.posPlayer.transform.position.x, levels.player.transform.position.x);
		// After RevertLevel, the Finish-tagged obstacle is gone and the detector is hidden within
		// 1.1 seconds.
		Host.Run(1.1f);
		Assert.False(obstacle);
		Assert.False(On(levels.detector));
	}

	[Fact]
	public void Level_select_moves_within_its_positions_and_shows_only_the_current_one()
	{
		var select = Add<selectLVL>();
		select.positions = Objects(3).Select(g => g.transform).ToArray();
		select.obj = Objects(3);
		select.Next();
		select.Next();
		select.Next();
		// Next stops at the last index 2; after a second the selector reaches that object's x of
		// 20.
		Assert.Equal(new[] { false, false, true }, select.obj.Select(On));
		Host.Run(1);
		Assert.Equal(20, select.transform.position.x, 1);
		select.Back();
		select.Back();
		select.Back();
		Assert.Equal(0, select.actual);
		Assert.True(On(select.obj[0]));
	}

	[Fact]
	public void Spawner_places_one_prefab_and_the_clone_deletes_itself_not_the_prefab()
	{
		var spawner = Wire(Add<Instancia>());
		var prefab = Runner.Make("Block", 0, 0, typeof(Collider));
		prefab.tag = "Finish";
		var part = Runner.Make("part", 1, 0, typeof(MainObjectRemover));
		part.transform.parent = prefab.transform;
		part.GetComponent<MainObjectRemover>().principal = prefab;
		spawner.PrefabInst = new[] { prefab };
		spawner.PosInstancia.transform.position = At(50, 2);
		Enter(Player(), spawner.gameObject);
		// The spawned clone is the one Finish object that is not the prefab.
		var clone = GameObject.FindGameObjectsWithTag("Finish").Single(g => g != prefab);
		Assert.Equal(50, clone.transform.position.x);
		Assert.False(spawner);
		Enter(Add<FinishDeleter>().gameObject, clone);
		Assert.False(clone);
		// A FinishDeleter destroys the clone, but the prefab remains.
		Assert.True(prefab);
	}

	[Fact]
	public void After_four_dodges_spawners_place_Ultimate()
	{
		var player = Player();
		var dodge = Wire(Add<amague>());
		dodge.puede = true;
		dodge.anim1.SetActive(false);
		for (int i = 0; i < 4; i++)
		{
			Assert.True(On(dodge.gameObject));
			Enter(player, dodge.gameObject);
			// After four entries 0.36 seconds apart, the dodge object ends near x 20 to 24, hides
			// itself and stores Puede = 1.
			Host.Run(0.36f);
		}
		Assert.InRange(dodge.transform.position.x, 20, 24);
		Assert.True(On(dodge.anim1));
		Assert.False(On(dodge.gameObject));
		Assert.Equal(1, PlayerPrefs.GetInt("Puede"));
		var spawner = Wire(Add<InstanciaInicio>());
		spawner.puede = false;
		spawner.Ultimate.tag = "Respawn";
		Enter(player, spawner.gameObject);
		// The copy of Ultimate makes two Respawn objects; the spawner hides without being
		// destroyed.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Respawn").Length);
		Assert.True(spawner && !On(spawner.gameObject));
	}

	[Fact]
	public void Timed_destructor_keeps_detached_children_and_explosion_replaces_its_object()
	{
		var timed = Add<TimedObjectDestructor>();
		timed.timeOut = 0.5f;
		timed.detachChildren = true;
		var child = Runner.Make("child", 0, 0);
		child.transform.parent = timed.transform;
		Host.Run(0.5f);
		// The object is still there at 0.5 seconds and gone by 0.54; its detached child survives.
		Assert.True(timed);
		Host.Run(0.04f);
		Assert.False(timed);
		Assert.True(child);
		var bomb = Wire(Add<explosion>());
		bomb.transform.position = At(3, 0);
		bomb.Explosion.tag = "Respawn";
		Host.Collide(Player(), bomb.gameObject);
		Assert.False(On(bomb.gameObject));
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("Respawn").Last().transform.position.x);
	}

	[Fact]
	public void A_second_finger_pauses_the_run()
	{
		Game.phys.Iniciar();
		Host.Press("Fire1");
		Host.Run(0.5f);
		// Two touches that begin together pause the run: gravity is set down, the camera goes to y
		// 3, sounds stop and objects 1, 3 and 5 show.
		Host.Touches(TouchPhase.Began, TouchPhase.Began);
		Host.Run(Host.Step);
		Assert.Equal(-12.81f, Physics.gravity.y);
		Assert.Equal(3, Game.cam.transform.position.y);
		Assert.True(On(Game.canvas));
		Assert.False(Game.player.GetComponent<AudioSource>().isPlaying || Game.phys.audioParar.isPlaying);
		var p = Game.phys;
		Assert.Equal(new[] { true, false, true, false, true }, new[] { p.object1, p.object2, p.object3, p.object4, p.object5 }.Select(On));
		float x = P.position.x;
		Host.Run(0.1f);
		Assert.Equal(x, P.position.x);
		Game.phys.Iniciar();
		Host.Press("Fire1");
		Host.Run(0.5f);
		Assert.Equal(12.81f, Physics.gravity.y);
	}

	[Fact]
	public void Menus_links_and_restart_ask_the_engine()
	{
		Add<dontOFFScreen>();
		Host.Run(Host.Step);
		// -1 is Unity's never-sleep timeout.
		Assert.Equal(-1, Screen.sleepTimeout);
		Add<LoadLevels>().Level1();
		Assert.Equal("test", Application.loadedLevelName);
		var balloon = Wire(Add<ballon>());
		balloon.ToMenu();
		Assert.Equal("Menu", Application.loadedLevelName);
		balloon.NewAgain();
		Assert.Equal("test", Application.loadedLevelName);
		Add<esceme>().reloadL("Rooms");
		Assert.Equal("Rooms", Application.loadedLevelName);
		Add<open>().Url();
		string page = Application.openedURL;
		Add<RateUs>().Url();
		Assert.StartsWith("https://", page);
		// The two link scripts open different pages.
		Assert.NotEqual(page, Application.openedURL);

		Game.phys.Iniciar();
		Game.phys.PauseGame1();
		Assert.False(Game.phys.Jugar || On(Game.phys.object2));
		Game.phys.Salir();
		Assert.True(Application.quitRequested);
		Game.phys.FinishedLevel();
		Game.cam.transform.position = At(0, 9);
		Game.player.SendMessage("RestartGameFinish");
		Assert.Same(Game.phys.audN, Game.player.GetComponent<AudioSource>().clip);
		Host.Run(1);
		Assert.False(On(Game.finishedAnimation));
		// After a finish, RestartGameFinish sets the audN clip, and within a second hides
		// finishedAnimation and puts the camera back at y 3.
		Assert.Equal(3, Game.cam.transform.position.y);
	}
}
