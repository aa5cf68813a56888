/*
 * Checks click-to-move navigation, elevators and room triggers. Types that share field names are
 * driven through dynamic in xUnit theories, so one test body covers each elevator or lift. Results
 * are read from the NavMeshAgent's destination and enabled flag, the player's position, and which
 * prompts and colliders are active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Click-to-move rooms and their elevators.</summary>
public class RoomTests : Play
{
	[Fact]
	public void A_click_sends_the_agent_to_the_point_hit_within_100()
	{
		var player = Player(50, 0, typeof(NavMeshAgent), typeof(movemouseNav));
		var nav = player.GetComponent<movemouseNav>();
		var agent = player.GetComponent<NavMeshAgent>();
		nav.MainCamera = Runner.Make("camera", 0, 0, typeof(Camera)).GetComponent<Camera>();
		nav.MainCamera.transform.position = At(0, 0, -10);
		var wall = Runner.Make("wall", 0, 0, typeof(Collider)).transform;
		wall.position = At(0, 0, 20);
		wall.localScale = At(10, 10, 1);
		Host.Mouse(At(500, 300));
		Host.Press("Fire1");
		Host.Run(Host.Step);
		// The wall is 1 deep and centred at z 20, so the click ray from the camera at z -10 hits
		// its face at z 19.5.
		Assert.Equal((1f, 19.5f), (agent.destination.x, agent.destination.z));

		// Desti sets the wall's centre z of 20 as the destination, and a click in the next 0.9
		// seconds leaves it there.
		player.SendMessage("Desti", wall);
		Host.Press("Fire1");
		Host.Run(0.9f);
		Assert.Equal(20, agent.destination.z);
		Host.Run(0.2f);
		// A click while the agent is disabled changes nothing.
		agent.enabled = false;
		Host.Press("Fire1");
		Host.Run(Host.Step);
		Assert.Equal(20, agent.destination.z);
		agent.enabled = true;
		// From z -200 the wall face is 219.5 away, beyond the 100 in the test name, so the
		// destination stays 20.
		nav.MainCamera.transform.position = At(0, 0, -200);
		Host.Press("Fire1");
		Host.Run(Host.Step);
		Assert.Equal(20, agent.destination.z);
	}

	[Theory]
	[InlineData(typeof(elev1))]
	[InlineData(typeof(elev41))]
	[InlineData(typeof(LevelTwoElevator))]
	[InlineData(typeof(LevelThreeElevator))]
	[InlineData(typeof(LevelFourElevator))]
	public void Elevator_prompts_and_rides_to_the_far_stop(Type type)
	{
		dynamic lift = Wire(Add(type));
		GameObject player = lift.player, up = lift.canvasup, colUp = lift.colUp, colDown = lift.colDown;
		Transform down = lift.EleDown, pin = lift.ElePos;
		player.tag = "Player";
		player.AddComponent<Collider>();
		down.position = At(0, -5);
		pin.position = At(0, 2);
		// Only types that have an animDown field get it set.
		type.GetField("animDown")?.SetValue(lift, "down");
		Enter(player, lift.gameObject);
		Assert.True(On(up));
		Exit(player, lift.gameObject);
		Assert.False(On(up));
		lift.SendMessage("DownELE");
		// At 0.5 seconds the player is held at ElePos (y 2) with its agent and colDown off. By 1.2
		// seconds it is at EleDown (y -5) with colUp, the agent and mouseNavigation on.
		Host.Run(0.5f);
		Assert.Equal(2, player.transform.position.y);
		Assert.False(player.GetComponent<NavMeshAgent>().enabled || On(colDown));
		Host.Run(0.7f);
		Assert.Equal(-5, player.transform.position.y);
		Assert.True(On(colUp) && player.GetComponent<NavMeshAgent>().enabled && lift.mouseNavigation.enabled);
	}

	[Theory]
	[InlineData(typeof(TrigD), 10)]
	[InlineData(typeof(TrigU), -10)]
	public void Lift_rides_hidden_behind_FalseBall(Type type, float landing)
	{
		// TrigD lands the player at PosU (y 10) and TrigU at PosD (y -10); only the TCol on the
		// landing side ends up on.
		dynamic lift = Wire(Add(type));
		GameObject player = lift.Player, ball = lift.FalseBall, canvas = lift.canv;
		Transform top = lift.PosU, bottom = lift.PosD;
		top.position = At(0, 10);
		bottom.position = At(0, -10);
		lift.ActiveELE();
		Host.Run(0.5f);
		// During the ride the player is hidden and FalseBall shown; by 2.1 seconds they swap back
		// and canv hides.
		Assert.False(On(player));
		Assert.True(On(ball));
		Host.Run(1.6f);
		Assert.True(On(player));
		Assert.False(On(ball) || On(canvas));
		Assert.Equal(landing, player.transform.position.y);
		Assert.True(On(landing > 0 ? lift.TColU : lift.TColD));
		Assert.False(On(landing > 0 ? lift.TColD : lift.TColU));
	}

	[Fact]
	public void Room_triggers_teleport_show_prompts_and_open_blocks()
	{
		var player = Player(0, 0, typeof(NavMeshAgent));
		var tele = Wire(Add<Tele>());
		tele.player = player;
		tele.pos.position = At(5, 0);
		Enter(player, tele.gameObject);
		Assert.Equal(5, player.transform.position.x);
		Assert.True(player.GetComponent<NavMeshAgent>().enabled && tele.MouseNavigation.enabled);

		var on = Wire(Add<triggerON>());
		var off = Wire(Add<Trteefff>());
		var show = Wire(Add<basecanvas>());
		var auto = Wire(Add<AutoActive>());
		var prompts = new[] { on.canv, show.canv };
		foreach (var c in prompts) c.SetActive(false);
		// triggerON and basecanvas show their canvas on entry and hide it on exit, Trteefff does
		// the opposite, and AutoActive leaves its block hidden.
		foreach (var t in new Component[] { on, off, show, auto }) Enter(player, t.gameObject);
		Assert.True(prompts.All(On));
		Assert.False(On(off.canv) || On(auto.block));
		foreach (var t in new Component[] { on, off, show }) Exit(player, t.gameObject);
		Assert.DoesNotContain(prompts, On);
		Assert.True(On(off.canv));
		on.ActiveELE();
		// ActiveELE hides block and destroys the trigger and its canvas, which then compare false.
		Assert.False(On(on.block) || on || on.canv);
	}

	[Fact]
	public void Rotating_base_cycles_its_four_steps_and_turns_toward_each()
	{
		var turn = Wire(Add<rotateBase>());
		// The four steps face 0, 90, 180 and 270 degrees about y.
		turn.POS = Objects(4).Select((g, i) => { g.transform.rotation = Quaternion.Euler(0, 90 * i, 0); return g.transform; }).ToArray();
		turn.ActiveELE();
		Assert.Equal(1, turn.actual);
		Assert.True(On(turn.Lamp91) && On(turn.cube1));
		Host.Run(1);
		Assert.Equal(90, turn.Base.transform.eulerAngles.y, 0);
		// Three more calls go to steps 2 and 3, then wrap to 0, where Lamp91 and cube1 turn off.
		turn.ActiveELE();
		turn.ActiveELE();
		turn.ActiveELE();
		Assert.Equal(0, turn.actual);
		Assert.False(On(turn.Lamp91) || On(turn.cube1));
	}
}
