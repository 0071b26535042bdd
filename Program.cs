using System;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds a menu panel and a steering wheel, then sends them the
/// messages that Unity and NGUI would.
/// </summary>
public class Program
{
	static void Main()
	{
		GameObject panel = new GameObject();
		panel.transform.localPosition = new Vector3(300, 0);
		panel.AddComponent<UITexture>().width = 200;
		panel.AddComponent<moveMenu>().delay = 0.5f;

		GameObject wheel = new GameObject();
		rotateSteer steer = wheel.AddComponent<rotateSteer>();
		steer.camera = new Camera();
		steer.vhCont = new GameObject().AddComponent<VehicleControl>();

		panel.SendMessage("Start");
		wheel.SendMessage("Start");

		UICamera.lastTouchPosition = new Vector2(0, 100);
		wheel.SendMessage("OnPress", true);
		UICamera.lastTouchPosition = new Vector2(100, 0);
		wheel.SendMessage("OnDrag", new Vector2(100, -100));
		Console.WriteLine("Steering after the drag: " + steer.vhCont.steer);

		wheel.SendMessage("OnPress", false);
		Time.deltaTime = 0.02f;
		for (int frame = 0; frame < 60; frame++)
		{
			panel.SendMessage("Update");
			wheel.SendMessage("Update");
		}
		Console.WriteLine("Steering after the release: " + steer.vhCont.steer);
		Console.WriteLine("Panel x: " + panel.transform.localPosition.x);
	}
}
