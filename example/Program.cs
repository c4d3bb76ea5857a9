// Plays the engine's part: loads the car scene, runs a command a line and prints the scene.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scene {
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static void Load() {
		Player.Clear();
		var main = Add<MainController>("Camera");
		main.imgCam = main.gameObject.AddComponent<RawImage>();
		main.goScreen = new[] { "Menu", "Settings", "Loading", "View" }.Select(n => new GameObject(n)).ToArray();
		main.goModel = new GameObject("Car").transform;
		main.goEngine = Add<TargetCatcher>("Engine").transform;
		main.goEngine.position = Vector3.UnitZ * 2;
		var doors = new[] { Add<InteractObject>("DoorL"), Add<InteractObject>("DoorR") };
		foreach (var door in doors) {
			door.end = new Vector3(0, door == doors[0] ? -70 : 70, 0);
			door.curve = new AnimationCurve(new Keyframe(0, 0, 1, 1), new Keyframe(1, 1, 1, 1));
			door.add = doors[(Array.IndexOf(doors, door) + 1)..];
		}
		var wheel = Add<WeelRotator>("Wheel").gameObject;
		wheel.AddComponent<Rigidbody>();
		main.goCarParts = new[] { doors[0].gameObject, doors[1].gameObject, wheel };
		Add<SimpleRotation>("Phone").speed = 3;
		Add<RotationAcceleration>("Tilt").txtAcc = Add<Text>("Acceleration");
		Add<MoreGames>("MoreGames").account = "Car AR Studio";
		Command("tilt 0 -1 0");
	}

	public static string Command(string line) {
		var a = line.Split(' ').Append("").ToArray();
		float F(int i) => float.Parse(a[i]);
		if (a[0] == "tilt") {
			// The shortest turn from gravity to down, -z.
			var g = Vector3.Normalize(Input.acceleration = new Vector3(F(1), F(2), F(3)));
			Input.gyro.attitude = Quaternion.Normalize(new(Vector3.Cross(g, -Vector3.UnitZ), 1 - g.Z));
		}
		else if (a[0] == "key") Input.key = Enum.Parse<KeyCode>(a[1]);
		else if (a[0] != "wait") GameObject.Find(a[0])?.SendMessage(a[1], float.TryParse(a[2], out var n) ? n : GameObject.Find(a[2])?.transform);
		for (int i = 0; i < (a[0] == "wait" ? F(1) * 50 : 1); i++) Player.Frame(0.02f);
		return string.Join("\n", Player.scene.Where(g => g.activeSelf).Select(g =>
			$"{g.name} {g.transform.position:F1} {g.transform.eulerAngles:F1} {g.GetComponent<Rigidbody>()?.angularVelocity:F1}{g.GetComponent<Text>()?.text}"));
	}

	static void Main() {
		Load();
		for (string line; Application.isPlaying && (line = Console.ReadLine()) != null;) Console.WriteLine(Command(line));
	}
}
