/*
 * Zooms the main camera by changing its field of view as two touches move closer together or
 * further apart.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour
{
    private float _touchDist;
    private float _lastDist;

    void Start()
    {
    }

    void Update()
    {
        if (Input.touchCount == 2)
        {
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);

            if (t1.phase == TouchPhase.Began ||
                t2.phase == TouchPhase.Began)
            {
                _lastDist = Vector2.Distance(t1.position, t2.position);
            }

            if (t1.phase == TouchPhase.Moved &&
                t2.phase == TouchPhase.Moved)
            {
                float newDist = Vector2.Distance(t1.position, t2.position);

                // A shrinking gap gives a positive difference that widens the view: 200 px down to
                // 150 px adds 50 * 0.1 = 5 degrees.
                _touchDist = _lastDist - newDist;
                _lastDist = newDist;

                Camera.main.fieldOfView += _touchDist * 0.1f;
            }
        }
    }
}
