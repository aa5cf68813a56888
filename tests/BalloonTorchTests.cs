/*
 * Checks the balloon game and the torch puzzles on scenes built with the Play helpers. Each test
 * drives objects with Host input, timed runs, and trigger or collision messages. It then asserts
 * positions, active flags, tags and playing clips. BalloonTests shares one constructor that places
 * a balloon player, its camera follower, its mover and a tagged spike. TorchTests builds a scene
 * per test and links orbs, torches and watchers by giving them the same canvas or torch array.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BalloonTests : Play
{
	readonly ballon balloon;
	readonly follow cam;
	readonly dezplazamient move;
	readonly GameObject spike;

	public BalloonTests()
	{
		// The balloon starts at (0, 5) with a Rigidbody so Fire1 can give it upward velocity;
		// Player adds the Collider that spike hits land on.
		var b = Player(0, 5, typeof(ballon), typeof(Rigidbody), typeof(dezplazamient));
		balloon = Wire(b.GetComponent<ballon>());
		balloon.ForceAmount = 10;
		// The spike test reads this x of -10 back as the place a hit sends the balloon.
		balloon.startPos.position = At(-10, 0);
		balloon.imagesLives = Objects(3);
		// Both menus start hidden so the spike test can see Menu1 appear at once on the last life
		// and Menu2 only later.
		balloon.Menu1.SetActive(false);
		balloon.Menu2.SetActive(false);
		cam = balloon.cam.AddComponent<follow>();
		cam.target = b.transform;
		// With offset -2 the camera x is the balloon x minus 2: balloon at 0.5 puts the camera at
		// -1.5.
		cam.offset = -2;
		move = b.GetComponent<dezplazamient>();
		move.velocity = 0.1f;
		spike = Runner.Make("spike", 0, 0, typeof(Collider));
		spike.tag = "CHUZO";
	}

	[Fact]
	public void Holding_Fire1_lifts_and_tilts_the_balloon_as_it_moves_and_the_camera_follows_x()
	{
		balloon.TiltWhileHeld.rotation = Quaternion.Euler(0, 0, 30);
		balloon.TiltWhileFalling.rotation = Quaternion.Euler(0, 0, -30);
		// Maps the 0 to 360 Euler z into -180 to 180 so a backward tilt reads negative: 340 gives
		// (520 % 360) - 180 = -20.
		float Tilt() => (balloon.BalloonModel.transform.eulerAngles.z + 180) % 360 - 180;
		Host.Hold("Fire1", true);
		Host.Run(0.1f);
		Assert.True(balloon.GetComponent<Rigidbody>().velocity.y > 0);
		Assert.Equal(0.5f, balloon.transform.position.x, 3);
		Assert.Equal(-1.5f, cam.transform.position.x, 3);
		Host.Run(0.9f);
		// After a second of holding, the tilt is still short of the 30-degree held target, so a
		// range is asserted.
		Assert.InRange(Tilt(), 15, 25);
		Host.Hold("Fire1", false);
		Host.Run(1);
		Assert.InRange(Tilt(), -20, -5);
	}

	[Fact]
	public void Unshielded_spike_hits_cost_lives_and_stop_the_run_for_three_seconds()
	{
		Host.Run(Host.Step);
		Host.Collide(balloon.gameObject, spike);
		// One step runs first so the run is under way; the hit must then stop both camera tracking
		// and forward movement.
		Assert.False(cam.track || move.puede);
		Assert.Equal(-10, balloon.transform.position.x);
		// The last life image goes first: images 0 and 1 stay on, image 2 goes off.
		Assert.Equal(new[] { true, true, false }, balloon.imagesLives.Select(On));
		Host.Run(3);
		Assert.True(cam.track && move.puede);
		// Two more hits use up the remaining lives, which shows Menu1 at once and hides image 0.
		Host.Collide(balloon.gameObject, spike);
		Host.Collide(balloon.gameObject, spike);
		Assert.True(On(balloon.Menu1));
		Assert.False(On(balloon.Menu2) || On(balloon.imagesLives[0]));
		Host.Run(2);
		Assert.True(On(balloon.Menu2));
	}

	[Fact]
	public void Shield_blocks_spikes_and_ghost_ignores_them()
	{
		// Each key goes down in a frame with no physics step.
		Host.Frame = Host.Step / 2;
		Host.Press("Space");
		Host.Run(Host.Step);
		Host.Collide(balloon.gameObject, spike);
		// Space raises the armour, so the spike hit leaves all three lives.
		Assert.Equal(3, balloon.lives);
		Assert.True(On(balloon.ArmaduraChild) && Plays(balloon.Armadura, "armadura"));
		Host.Press("A");
		Host.Run(Host.Step);
		Assert.Equal("AGUA", balloon.tag);
		Host.Collide(balloon.gameObject, spike);
		Assert.Equal(3, balloon.lives);
		// With the AGUA tag the hit again costs nothing, and the engine ignores collisions between
		// the spike and balloon colliders.
		Assert.True(Physics.GetIgnoreCollision(spike.GetComponent<Collider>(), balloon.GetComponent<Collider>()));
	}
}

public class TorchTests : Play
{
	[Fact]
	public void Spending_mana_lights_the_registered_torch_and_giving_it_back_puts_it_out()
	{
		var player = Player(0, 0, typeof(points));
		var mana = Wire(player.GetComponent<points>());
		mana.orbes = Objects(5);
		// The torch gets this same canvas below; the test expects spending mana to reach the torch
		// through it.
		mana.canv.AddComponent<canvasButton>();
		var torch = Wire(Add<triggerTorch>());
		torch.canv = mana.canv;
		torch.particulas.enableEmission = false;
		Host.Run(Host.Step);
		// After one step exactly one of the five orbs shows.
		Assert.Equal(new[] { true, false, false, false, false }, mana.orbes.Select(On));
		var drop = Runner.Make("drop", 0, 0, typeof(Collider));
		drop.tag = "AGUA";
		Host.Collide(player, drop);
		// A destroyed UnityEngine object compares false, so the water drop was removed on contact,
		// leaving three orbs shown.
		Assert.False(drop);
		Assert.Equal(3, mana.orbes.Count(On));

		Enter(player, torch.gameObject);
		Assert.True(Plays(torch.ButtonOne, "Open1") && On(torch.ButtonOneReward));
		// Inside the torch trigger, spending mana takes 3 to 2, lights the torch and swaps the
		// first reward for the second.
		mana.Less();
		Assert.Equal(2, mana.mana);
		Assert.True(torch.particulas.enableEmission && Plays(torch.Torch, "TorchOn") && On(torch.ButtonTwoReward));
		Assert.False(On(torch.ButtonOneReward));
		Exit(player, torch.gameObject);
		Assert.True(Plays(torch.ButtonTwo, "Close2"));
		Assert.False(On(torch.ButtonOneReward) || On(torch.ButtonTwoReward));
		Enter(player, torch.gameObject);
		Assert.True(Plays(torch.ButtonTwo, "Open2"));
		mana.Plus();
		Assert.Equal(3, mana.mana);
		Assert.True(torch.TorchOff && Plays(torch.Torch, "TorchOff"));
		Assert.False(torch.particulas.enableEmission);
		// At zero mana, Less keeps mana at 0 and leaves the torch unlit.
		mana.mana = 0;
		mana.Less();
		Assert.Equal(0, mana.mana);
		Assert.False(torch.TorchOn);
	}

	[Fact]
	public void Torch_watchers_show_rewards_when_their_torches_emit()
	{
		var lit = Add<ParticleSystem>();
		var dark = Add<ParticleSystem>();
		dark.enableEmission = false;
		var group = Wire(Add<TorchGroupWatcher>());
		// Both watchers share one array with one emitting torch and one dark torch.
		group.Torch = new[] { lit, dark };
		group.LitReward.SetActive(false);
		var lights = Wire(Add<TorchLightSwitch>());
		lights.Torch = group.Torch;
		lights.Torch1 = lit;
		lights.Torch2 = dark;
		var rewards = new[] { lights.LitRewardFirst, lights.LitRewardSecond, lights.LitRewardMain };
		foreach (var r in rewards) r.SetActive(false);
		Host.Run(Host.Step);
		// With only the first torch lit, only the first reward shows; the all-torches main reward
		// and the group reward stay off.
		Assert.Equal(new[] { true, false, false }, rewards.Select(On));
		Assert.False(On(group.LitReward));
		dark.enableEmission = true;
		Host.Run(Host.Step);
		// Lighting the second torch completes the set, so every reward shows after one step.
		Assert.True(On(group.LitReward) && rewards.All(On));

		var player = Player();
		var reward = Wire(Add<TorchRewardTrigger>());
		reward.Torch = group.Torch;
		var boss = Wire(Add<triggBossTorch>());
		boss.Torch = group.Torch;
		Enter(player, reward.gameObject);
		Enter(player, boss.gameObject);
		Assert.True(On(reward.TorchReward) && Plays(boss.BossDoor, "BUp"));
		Exit(player, reward.gameObject);
		Exit(player, boss.gameObject);
		Assert.False(On(reward.TorchReward) || On(boss.BossReward));
		Assert.True(Plays(boss.BossDoor, "BDown"));
		// FTorch lights the final torch at once, but the boss door is hidden only a second later.
		boss.SendMessage("FTorch");
		Assert.True(boss.FinalParticle.enableEmission && Plays(boss.FinalTorch, "TorchOn"));
		Host.Run(1);
		Assert.False(On(boss.BossDoor));
	}
}
