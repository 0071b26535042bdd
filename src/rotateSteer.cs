using UnityEngine;

public class rotateSteer : MonoBehaviour 
{
	/// <summary>
	/// Reference to camera used for projecting world -> screen space.
	/// </summary>
	public UnityEngine.Camera camera;
	public VehicleControl vhCont;
    public float wheelAngleScaledToOne;
	
	private Vector3 wheelCenter;
	private float wheelAngle = 0.0f;
	private float wheelOldAngle = 0.0f;
	private bool isReset = false;
	private bool isPressed = false;
	
	/// <summary>
	/// Set wheel angle to "wheelAngleMax" when wheel is rotated clockwise 
	/// 180 degree and when it's counter clockwise rotated to -"wheelAngleMax"
	/// </summary>
	public float wheelAngleMax = 500.0f;
	
	/// <summary>
	/// Speed of return hand to original state
	/// </summary>
	public float speedRotateBack = 1000.0f;
	
	void Start () 
	{
		wheelCenter = camera.WorldToScreenPoint(transform.position);	
		Debug.Log(wheelCenter);
	}
	
	void Update()
	{
		if (!isPressed)
		{
			if (!isReset)
			{
				resetWheel();
			}
		}
	}
	
	
	/// <summary>
	/// OnPress the specified isPressed.
	/// Is called once when finger touches screen.
	/// </summary>
	void OnPress(bool isPressed)
	{
		this.isPressed = isPressed;
		Debug.Log(wheelCenter+ "**********" +UICamera.lastTouchPosition);
		// Seeds the previous angle from the touch point so the first drag adds no jump.
		wheelOldAngle = Vector2.Angle( Vector2.up, new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y));
		isReset = false;
	}
	
	
	/// <summary>
	/// OnDrag the specified delta.
	/// This function is called repeatedly when finger is being dragged 
	/// over widget that has UIDragObject as a component.
	/// </summary>
	void OnDrag(Vector2 delta)
	{
		if (isPressed)
		{
			doSteeringCalculations();	
			doSteeringWidgetRotation();
            vhCont.updateSteerWheel(wheelAngleScaledToOne);
		}
	}

	/// <summary>
	/// Do steering angle calculations when wheel widget is being rotated.
	/// </summary>
	void doSteeringCalculations ()
	{
		// Vector2.Angle is unsigned (0 to 180), so the side of the finger decides the sign below.
		float angle = Vector2.Angle( Vector2.up, new Vector3(UICamera.lastTouchPosition.x - wheelCenter.x, UICamera.lastTouchPosition.y - wheelCenter.y));
		
		// Touches within 5 pixels of the centre are ignored, where the angle jumps wildly.
		if(Vector2.Distance(new Vector2(UICamera.lastTouchPosition.x, UICamera.lastTouchPosition.y), new Vector2(wheelCenter.x, wheelCenter.y)) > 5.0f)
		{
			if(UICamera.lastTouchPosition.x > wheelCenter.x)
			{
				wheelAngle -= (angle - wheelOldAngle);
			}
			else
			{
				wheelAngle += (angle - wheelOldAngle);
			}
		}
		
		if (wheelAngle > this.wheelAngleMax)
		{
			wheelAngle = this.wheelAngleMax;
		}
		else if (wheelAngle < -this.wheelAngleMax)
		{
			wheelAngle = -this.wheelAngleMax;
		}
		
		// Stored every drag so the next delta is relative to this touch, even when clamped or
		// ignored.
		wheelOldAngle = angle;
		log("Wheel Angle: " + wheelAngle);
	}
	
	/// <summary>
	/// Handles rotating widget.
	/// </summary>
	void doSteeringWidgetRotation ()
	{
		transform.rotation = Quaternion.Euler(0,0,wheelAngle);
		
		if(wheelAngle != 0.0f)
		{
			// Sign is flipped so clockwise (negative Euler z) gives positive output; e.g. -250
			// with max 500 gives 0.5.
			wheelAngleScaledToOne = -(wheelAngle) / (this.wheelAngleMax);
		}
		else
		{
			wheelAngleScaledToOne = 0.0f;
		}
		
		log("Wheel Angle Scale To One: " + wheelAngleScaledToOne);
	}
	
	
	/// <summary>
	/// Rotates wheel back to the "0" position
	/// </summary>
	void resetWheel ()
	{
		if(!Mathf.Approximately(0.0f, wheelAngle) )
		{
			log("Resetting wheel angle: " + wheelAngle);
			// Widget and scaled value are updated from the angle before this frame's step is
			// applied.
			doSteeringWidgetRotation();
			// E.g. 1000 per second at 60 fps returns about 16.7 degrees per frame.
			float rotateBackNow = this.speedRotateBack * Time.deltaTime;
			
			if(Mathf.Abs(rotateBackNow) > Mathf.Abs(wheelAngle))
			{
				wheelAngle = 0.0f;
			}
			else
			{
				if (wheelAngle > 0.0f)
				{
					wheelAngle -= rotateBackNow;
				}
				else
				{
					wheelAngle += rotateBackNow;
				}
                vhCont.updateSteerWheel(wheelAngleScaledToOne);
			}
		}
		else
		{
			// Snaps to exactly zero and sets isReset so Update stops calling this until the next
			// press.
			wheelAngle = 0.0f;
            wheelAngleScaledToOne = 0f;
			doSteeringWidgetRotation();
            vhCont.updateSteerWheel(wheelAngleScaledToOne);
			isReset = true;
		}
	}

    public void reset()
    {
        wheelAngleScaledToOne = 0;
        wheelAngle = 0;
        wheelOldAngle = 0;
        isReset = false;
        isPressed = false;
    }
	
	void log(string info)
	{
	}
}
