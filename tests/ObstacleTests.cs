/*
 * Checks moving obstacles and camera helpers one script at a time. Each test adds a script to an
 * empty object, wires its references and advances time with Host.Run. It then reads back
 * transforms, active flags, animation speeds and clips. Timed behaviour is checked just before and
 * just after each expected moment, and trigger behaviour through Enter and Exit from a Player
 * object.
 */
using UnityEngine;
using Xunit;

/// <summary>Moving obstacles and camera helpers.</summary>
public class ObstacleTests : Play
{
	/// <summary>
	/// w is the cosine of half the rotation angle, so w below 0.9999 means a turn of about 1.6
	/// degrees or more from identity.
	/// </summary>
	static bool Turned(Component c) => c.transform.rotation.w < 0.9999f;

	[Fact]
	public void Rotors_turn_while_on_and_Activar2_starts_them_after_two_and_a_half_seconds()
	{
		var rotor = Add<rotar>();
		var late = Add<rotar1>();
		var always = Add<Rot1>();
		rotor.vel = late.vel = always.Speed = 1;
		rotor.Activar();
		late.SendMessage("Activar2");
		Host.Run(2.4f);
		// At vel 1 the rotor reaches 120 degrees in 2.4 seconds, which is 50 a second, while the
		// rotar1 sent Activar2 has not moved yet.
		Assert.Equal(120, rotor.transform.eulerAngles.z, 1);
		Assert.False(Turned(late));
		Host.Run(0.2f);
		// Runs at 2.4 and 2.6 seconds bracket the 2.5-second delay; Rot1 turns without any
		// activation call.
		Assert.True(Turned(late) && Turned(always));
		rotor.Desa();
		float z = rotor.transform.eulerAngles.z;
		Host.Run(0.1f);
		Assert.Equal(z, rotor.transform.eulerAngles.z);
	}

	[Fact]
	public void Spikes_run_fast_slow_down_then_resume_at_normal_speed()
	{
		var spikes = Wire(Add<pinchos>(typeof(Animation)));
		Host.Run(Host.Step);
		var state = spikes.GetComponent<Animation>()["PinchosUD"];
		// PinchosUD runs at 1.6, StopAnim slows it to 0.3 and plays both button clips, and four
		// seconds later it runs at 1.
		Assert.Equal(1.6f, state.speed);
		spikes.SendMessage("StopAnim");
		Assert.Equal(0.3f, state.speed);
		Assert.True(Plays(spikes.ButtonOne, "boton1") && Plays(spikes.ButtonTwo, "boton2"));
		Host.Run(4);
		Assert.Equal(1, state.speed);
	}

	[Fact]
	public void Water_sequences_reach_the_rotors_on_time()
	{
		var water = Wire(Add<water>());
		water.particulas.SetActive(false);
		var first = water.rotor.AddComponent<rotar>();
		var third = water.rotor3.AddComponent<rotar1>();
		var fourth = water.rotor4.AddComponent<rotar>();
		// After the three start messages the third rotor turns at once, the fourth and the
		// particles follow by 3.02 seconds, and the first a second after that.
		water.SendMessage("inicie");
		water.SendMessage("inicie2");
		water.inicie1();
		Assert.True(third.On);
		Host.Run(3.02f);
		Assert.True(On(water.particulas) && fourth.On);
		Assert.False(first.On);
		Host.Run(1);
		Assert.True(first.On);
		Host.Run(6);
		// About ten seconds in, emission and rotorObs are off while the fourth rotor still runs;
		// it stops within the next second.
		Assert.False(water.part.emit || On(water.rotorObs));
		Assert.True(fourth.On);
		Host.Run(1);
		Assert.False(fourth.On);
	}

	[Fact]
	public void Platforms_follow_the_player_within_their_bounds_and_reset_on_exit()
	{
		var player = Player(3, 0);
		var plain = Add<PlataformeMove>();
		var shown = Wire(Add<PlataformeMove1>());
		plain.limite = shown.limite = 10;
		Host.Run(Host.Step);
		Assert.False(On(shown.objects));
		Enter(player, plain.gameObject);
		Enter(player, shown.gameObject);
		Host.Run(Host.Step);
		// After entry, both platforms move to the player's x of 3, and the second one shows its
		// objects.
		Assert.Equal((3f, 3f), (plain.transform.position.x, shown.transform.position.x));
		Assert.True(On(shown.objects));
		player.transform.position = At(20, 0);
		Host.Run(0.1f);
		// With the player at x 20, the plain platform follows to 20 and the second one hides its
		// objects; leaving returns both to x 0.
		Assert.Equal(20, plain.transform.position.x);
		Assert.False(On(shown.objects));
		Exit(player, plain.gameObject);
		Exit(player, shown.gameObject);
		Assert.Equal((0f, 0f), (plain.transform.position.x, shown.transform.position.x));
	}

	[Fact]
	public void Followers_copy_their_targets_axes_and_the_side_blade_swings_on_entry()
	{
		var target = Runner.Make("target", 0, 0).transform;
		target.position = At(1, 2, 3);
		var blade = Add<folloCuchilla>();
		blade.pivot = target;
		var both = Add<FolloAxis>();
		both.target = target.gameObject;
		both.transform.position = At(0, 0, 9);
		var one = Add<FolloAxisOne>();
		one.target = target.gameObject;
		Host.Run(Host.Step);
		// The blade copies all of its pivot's position. FolloAxis copies x and y but keeps its own
		// z of 9. FolloAxisOne copies only x.
		Assert.Equal((1f, 2f, 3f), (blade.transform.position.x, blade.transform.position.y, blade.transform.position.z));
		Assert.Equal((1f, 2f, 9f), (both.transform.position.x, both.transform.position.y, both.transform.position.z));
		Assert.Equal((1f, 0f), (one.transform.position.x, one.transform.position.y));
		var side = Wire(Add<activarCuchillaSide>());
		side.animName = "swing";
		Enter(Player(), side.gameObject);
		Assert.True(Plays(side.cuchilla, "swing"));
	}

	[Fact]
	public void Smooth_cameras_follow_and_look_at_a_target_and_stay_put_without_one()
	{
		var target = Runner.Make("target", 0, 0).transform;
		var follow = Add<SmoothFollow>();
		var level = Add<SmoothFollow2>();
		follow.target = level.target = target;
		var look = Runner.Make("look", 5, 0, typeof(SmoothLookAt), typeof(Rigidbody)).GetComponent<SmoothLookAt>();
		look.target = target;
		var idle = new Component[] { Add<SmoothFollow>(), Add<SmoothFollow2>(), Add<SmoothLookAt>() };
		Host.Run(1);
		// After one second SmoothFollow is 10 behind on z and 4 to 5 up; SmoothFollow2 keeps y 0
		// at the same z distance.
		Assert.Equal(-10, follow.transform.position.z, 3);
		Assert.InRange(follow.transform.position.y, 4, 5);
		Assert.Equal((0f, -10f), (level.transform.position.y, level.transform.position.z));
		// The looker at x 5 faces the target at the origin, so its forward vector is almost -x.
		Assert.True((look.transform.rotation * Vector3.forward).x < -0.99f);
		Assert.True(look.GetComponent<Rigidbody>().freezeRotation);
		// Copies without a target must neither leave the origin nor turn.
		foreach (var c in idle)
		{
			Assert.False(Turned(c));
			Assert.Equal(0, c.transform.position.magnitude);
		}
	}

	[Fact]
	public void Timed_helpers_follow_show_and_swap_back()
	{
		var target = Runner.Make("target", 10, 0);
		var spark = Add<partiInst>();
		spark.SendMessage("SetTarget", target);
		Host.Run(1);
		// partiInst reaches the target's x of 10 within a second and is destroyed by the next.
		Assert.Equal(10, spark.transform.position.x, 2);
		Host.Run(1);
		Assert.False(spark);

		var timer = Wire(Add<activetime>());
		timer.act.SetActive(false);
		Host.Run(0.5f);
		Assert.False(On(timer.act));
		// act shows between 0.5 and 1.1 seconds.
		Host.Run(0.6f);
		Assert.True(On(timer.act));
		Assert.False(On(timer.DisabledObject));

		var swap = Wire(Add<ObjectSwapTrigger>());
		Host.Run(Host.Step);
		Assert.False(On(swap.obj));
		Enter(Player(), swap.gameObject);
		// Entry swaps obj in for the trigger's own object, and three seconds later swaps them
		// back.
		Assert.True(On(swap.obj));
		Assert.False(On(swap.gameObject));
		Host.Run(3);
		Assert.True(On(swap.gameObject));
		Assert.False(On(swap.obj));
	}
}
