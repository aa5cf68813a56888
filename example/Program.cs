// The start: plays the runner through the scripts in src/, doing the engine host's part (the
// scene, input, trigger and collision events, frames) and printing what the scripts computed.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		var game = new Runner();
		var player = game.player.transform;

		// The first frame gives every component Awake and then Start, in the order the objects
		// were made, before FixedUpdate and Update are ticked.
		Host.Run(0.5f);
		Console.WriteLine($"1. scene started: menu up {game.canvas.activeSelf}, player x {player.position.x:F2}");

		game.phys.Iniciar();
		Host.Run(2);
		Console.WriteLine($"2. ran 2 s: x {player.position.x:F2}, {game.distancia.distanceTextMesh1.text}, gravity points {game.gravityPoints.puntos.text}");

		// Press only queues Fire1; it reads as down in the first frame of the next Run and is gone
		// in the frame after.
		Host.Press("Fire1");
		Host.Run(1);
		Console.WriteLine($"3. Fire1: gravity y {Physics.gravity.y}, camera heading to {game.cam.transform.position}");
		Host.Trigger("OnTriggerEnter", game.player, game.water);
		Console.WriteLine($"   water entered: gravity y {Physics.gravity.y}");

		Host.Trigger("OnTriggerEnter", game.player, game.checkpoint);
		Host.Run(0.1f);
		Console.WriteLine($"4. checkpoint entered: notice shown {game.checkPointNotice.activeSelf}");

		// Both the player and the spike get OnCollisionEnter, each naming the other, with an
		// impact of 3 on y.
		Host.Collide(game.player, game.spike, 3);
		Console.WriteLine($"5. spike hit: best score saved {PlayerPrefs.GetInt("MAXS")}, ads asked {game.adService.ads}");
		Host.Run(2);
		Console.WriteLine($"   2 s on: brought back to x {player.position.x:F2} (checkpoint x {game.checkpoint.transform.position.x}), kinematic {game.player.GetComponent<Rigidbody>().isKinematic}");
		// Saved before a further 0.2 s so the next line can show whether the player moves again.
		float x = player.position.x;
		Host.Run(0.2f);
		Console.WriteLine($"   runs again: x {x:F2} -> {player.position.x:F2}");

		game.phys.SpecialLevelToPlay(5);
		// Placed by hand; with no parent, the position setter writes localPosition directly.
		player.position = new Vector3(484, 1, 0);
		Host.Run(0.2f);
		Console.WriteLine($"6. level 5 finish line: finished {game.finishedAnimation.activeSelf && !game.phys.Jugar}, gravity points saved {PlayerPrefs.GetInt("GravityPoints")}");
	}
}
