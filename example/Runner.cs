// The host's part for the gravity-flip runner: the scene the game's scene would hold, built in
// code (scenes are not written), with only what Phys, GravityPoints, Distancia and the
// checkpoint, spike and water scripts read.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every object in its constructor, before any frame runs, so no script has had Awake or
/// Start until Program's first Host.Run.
/// </summary>
public class Runner
{
	public GameObject player, cam, canvas, checkPointNotice, finishedAnimation, checkpoint, spike, water;
	public Phys phys;
	public GravityPoints gravityPoints;
	public Distancia distancia;
	public AdService adService;

	/// <summary>
	/// The GameObject constructor adds the Transform first, then the listed components in order,
	/// and puts the object in the scene; with no parent, setting position writes its local
	/// position.
	/// </summary>
	public static GameObject Make(string name, float x, float y, params Type[] components)
	{
		var g = new GameObject(name, components);
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static Text Text(string name) => Make(name, 0, 0, typeof(Text)).GetComponent<Text>();

	public Runner()
	{
		player = Make("Player", 0, 0.55f, typeof(Phys), typeof(GravityPoints), typeof(Rigidbody), typeof(AudioSource), typeof(Collider));
		player.tag = "Player";
		phys = player.GetComponent<Phys>();
		gravityPoints = player.GetComponent<GravityPoints>();
		// Scaled 10 by 1, the floor's raycast box spans x -5 to 5 and y -0.5 to 0.5, so the player
		// made at y 0.55 starts 0.05 above its top.
		Make("Floor", 0, 0, typeof(Collider)).transform.localScale = new Vector3(10, 1, 1);

		cam = Make("Main Camera", 0, 3, typeof(Camera));
		canvas = Make("Menu", 0, 0);
		checkPointNotice = Make("CheckPoint notice", 0, 0);
		// Made inactive before any frame, so the notice and the finish animation start hidden.
		checkPointNotice.SetActive(false);
		finishedAnimation = Make("Finished", 0, 0, typeof(Animation));
		finishedAnimation.SetActive(false);
		var contador = Make("contador", 0, 1, typeof(Distancia));
		distancia = contador.GetComponent<Distancia>();
		distancia.target = player.transform;
		distancia.distanceTextMesh1 = Text("Score");
		distancia.distanceTextMesh2 = Text("MaxScore");
		var ads = Make("ADS", 0, 0, typeof(AdService));
		adService = ads.GetComponent<AdService>();

		phys.cam = cam.transform;
		// Marker objects with nothing but a Transform, placed on x 0 at y 3, y -3 and y 10.
		phys.camPosition = Make("camPosition", 0, 3).transform;
		phys.CamInversePosition = Make("CamInversePosition", 0, -3).transform;
		phys.FinishedPosition = Make("FinishedPosition", 0, 10).transform;
		// At the same point the player was made, (0, 0.55).
		phys.InicialPos = Make("InicialPos", 0, 0.55f).transform;
		phys.CanvasAnim = Make("CanvasAnim", 0, 0, typeof(Animation));
		phys.Canvas = canvas;
		phys.globo = Make("globo", 0, 0);
		phys.globo1 = Make("globo1", 0, 0);
		phys.globo2 = Make("globo2", 0, 0);
		phys.CheckPoint = checkPointNotice;
		phys.contador = contador;
		phys.ADS = ads;
		phys.FinishedAnimation = finishedAnimation;
		phys.aud = new[] { Clip("inverted"), Clip("normal") };
		phys.perdio = Clip("perdio");
		phys.audN = Clip("audN");
		phys.audG = Clip("audG");
		phys.golpe = Clip("golpe");
		phys.AudEsp1 = Clip("AudEsp1");
		phys.AudEsp2 = Clip("AudEsp2");
		phys.AudEsp3 = Clip("AudEsp3");
		phys.AudEsp4 = Clip("AudEsp4");
		phys.AudEsp5 = Clip("AudEsp5");
		phys.audioParar = Make("Music", 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
		phys.object1 = Make("object1", 0, 0);
		phys.object2 = Make("object2", 0, 0);
		phys.object3 = Make("object3", 0, 0);
		phys.object4 = Make("object4", 0, 0);
		phys.object5 = Make("object5", 0, 0);

		// GravityPoints is handed the same Animation component that Phys holds, not a second one.
		gravityPoints.CanvasAnim = phys.CanvasAnim;
		gravityPoints.giros = Make("giros", 0, 0);
		gravityPoints.humo = Make("humo", 0, 0, typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
		gravityPoints.puntos = Text("puntos");
		gravityPoints.GravityPoints1 = Text("GravityPoints1");
		gravityPoints.TotalGBFinish = Text("TotalGBFinish");
		gravityPoints.TotalGP = Text("TotalGP");

		// A trigger collider at x 20, between the start and the spike at x 30; its
		// ObjectShowTrigger gets a separate Flag object two units higher.
		checkpoint = Make("Checkpoint", 20, 1, typeof(Collider), typeof(ObjectShowTrigger));
		checkpoint.tag = "GameController";
		checkpoint.GetComponent<Collider>().isTrigger = true;
		checkpoint.GetComponent<ObjectShowTrigger>().obj = Make("Flag", 20, 3);
		// Left a solid collider, unlike the checkpoint and the water; Program reaches it with
		// Host.Collide.
		spike = Make("Spike", 30, 1, typeof(Collider), typeof(Perdio));
		spike.tag = "CHUZO";
		// A trigger at x 18, three units below the floor's centre, reached through Host.Trigger.
		water = Make("Water", 18, -3, typeof(Collider), typeof(Agua));
		water.GetComponent<Collider>().isTrigger = true;
	}
}
