/*
 * Slides the object left by its own texture width once at start, using a half-second HOTween tween
 * that waits for delay and eases in with a slight backward pull.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class moveMenu : MonoBehaviour 
{
    public float delay;
    private float targetX;
	// Use this for initialization
	void Start () 
    {
        // The target is taken from the starting position, before any tween has moved the object.
        targetX = gameObject.transform.localPosition.x - gameObject.GetComponent<UITexture>().width;
        movecointainer();
	}

    private void movecointainer()
    {
        TweenParms parms = new TweenParms().Delay(delay).Prop("localPosition", new Vector3(targetX, gameObject.transform.localPosition.y, 0)).Ease(EaseType.EaseInBack);
        HOTween.To(gameObject.transform, 0.5f, parms);
    }
}
