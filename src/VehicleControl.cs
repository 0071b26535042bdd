using UnityEngine;

public class VehicleControl : MonoBehaviour
{
	/// <summary>
	/// Steering handed on by the wheel widget, -1 full left to 1 full right.
	/// </summary>
	public float steer;

	public void updateSteerWheel(float steer)
	{
		this.steer = steer;
	}
}
