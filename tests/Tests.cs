/*
 * xUnit tests that drive the steering wheel and the menu panel through the stub engine by sending
 * the Start, OnPress, OnDrag and Update messages Unity and NGUI would. Touch stores each touch
 * position in the static UICamera.lastTouchPosition before sending, and xUnit builds a new Tests
 * for each test, so each test gets its own wheel and vehicle.
 */
using System;
using UnityEngine;
using Xunit;

public class Tests
{
	GameObject wheel = new GameObject();
	VehicleControl vehicle = new GameObject().AddComponent<VehicleControl>();

	public Tests()
	{
		rotateSteer steer = wheel.AddComponent<rotateSteer>();
		steer.camera = new Camera();
		steer.vhCont = vehicle;
		wheel.SendMessage("Start");
		// The frame counts in the tests below assume this fixed frame time.
		Time.deltaTime = 0.02f;
	}

	void Touch(string message, object value, float x, float y)
	{
		UICamera.lastTouchPosition = new Vector2(x, y);
		wheel.SendMessage(message, value);
	}

	float WheelRotation()
	{
		return wheel.transform.rotation.eulerAngles.z;
	}

	[Fact]
	public void MenuSlidesLeftByItsWidthAfterTheDelay()
	{
		GameObject panel = new GameObject();
		panel.transform.localPosition = new Vector3(300, 0);
		panel.AddComponent<UITexture>().width = 200;
		panel.AddComponent<moveMenu>().delay = 1f;
		panel.SendMessage("Start");
		for (int frame = 0; frame < 75; frame++)
		{
			panel.SendMessage("Update");
			// After 49 frames of 0.02 s only 0.98 s has passed, still inside the 1 s delay, so the
			// panel has not moved yet.
			if (frame == 48)
			{
				Assert.Equal(300f, panel.transform.localPosition.x);
			}
		}
		// The expected 100 is the start of 300 minus the texture width of 200; precision 2 allows
		// for float error.
		Assert.Equal(100f, panel.transform.localPosition.x, 2);
	}

	[Fact]
	public void DragTurnsTheWheelAndSteersTheVehicle()
	{
		Touch("OnPress", true, 0, 100);
		// Relative to the origin, where the wheel's transform sits, going from (0,100) to (100,0)
		// is a quarter turn clockwise, hence -90.
		Touch("OnDrag", Vector2.up, 100, 0);
		Assert.Equal(-90f, WheelRotation(), 3);
		Assert.Equal(0.18f, vehicle.steer, 4);

		Touch("OnDrag", Vector2.up, 0, -3);
		Assert.Equal(0.18f, vehicle.steer, 4);

		// Thirty-nine steps of 0.3 radians circle clockwise about 670 degrees in all, after which
		// the steering reads exactly 1.
		for (int step = 1; step < 40; step++)
		{
			Touch("OnDrag", Vector2.up, 100f * (float)Math.Sin(step * 0.3), 100f * (float)Math.Cos(step * 0.3));
		}
		Assert.Equal(1f, vehicle.steer);
	}

	[Fact]
	public void ReleasedWheelTurnsBackAndCentresTheVehicle()
	{
		Touch("OnPress", true, -100, 0);
		Touch("OnDrag", Vector2.up, 0, 100);
		Assert.Equal(0.18f, vehicle.steer, 4);
		Touch("OnPress", false, 0, 100);
		for (int frame = 0; frame < 4; frame++)
		{
			wheel.SendMessage("Update");
		}
		// The drag left the wheel at -90, so four frames after release have turned it back 60
		// degrees.
		Assert.Equal(-30f, WheelRotation(), 3);
		wheel.SendMessage("Update");
		wheel.SendMessage("Update");
		Assert.Equal(0f, WheelRotation());
		Assert.Equal(0f, vehicle.steer);
	}

	[Fact]
	public void ResetCentresTheWheelAndTheVehicle()
	{
		Touch("OnPress", true, 0, 100);
		Touch("OnDrag", Vector2.up, 100, 0);
		wheel.GetComponent<rotateSteer>().reset();
		wheel.SendMessage("Update");
		Assert.Equal(0f, WheelRotation());
		Assert.Equal(0f, vehicle.steer);
	}
}
