/*
 * Orbits this transform around target about world up each frame; the per-frame angle follows a
 * one-finger swipe while areaTouch is set, otherwise a slow idle spin.
 */
using UnityEngine;

public class CameraAround : MonoBehaviour
{
    public Transform target;
    public float speed = 5;
    [HideInInspector]
    public bool areaTouch = false;
    float x = 0.0f;

    void Update()
    {

        if ((Input.touchCount == 1) && areaTouch)
        {

            Touch touchZero = Input.GetTouch(0);

            if (touchZero.phase == TouchPhase.Moved)
            {
                // The swipe delta is clamped to ±2, so with speed 5 the angle eases toward at most
                // 10.
                x = Mathf.Lerp(x, Mathf.Clamp(touchZero.deltaPosition.x, -2, 2) * speed, Time.deltaTime * 5f);
            }

        }
        else
        {
            x = Mathf.Lerp(x, (speed * Time.deltaTime), Time.deltaTime * 5f);
        }
        transform.RotateAround(target.position, Vector3.up, x);

    }


    public void SetAreaTouchValue(bool temp)
    {

        areaTouch = temp;

    }
}
