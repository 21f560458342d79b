/*
 * Moves this object sideways on a swipe. The first touch's position is stored when the touch
 * begins and compared with its position when it lifts.
 */
using UnityEngine;

public class SwapDorecter : MonoBehaviour {
    public float minSwipeDistY;
    public float minSwipeDistX;
    public float speed;
    private Vector2 startPos;
    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    startPos = touch.position;
                    break;
            
                case TouchPhase.Ended:
                    // Zeroing the other components makes each distance the absolute difference of
                    // one coordinate. The two axes are tested independently, so a diagonal swipe
                    // can pass both thresholds.
                    float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
                    if (swipeDistVertical > minSwipeDistY)
                    {
                        float swipeValue = Mathf.Sign(touch.position.y - startPos.y);
                        if (swipeValue > 0f )
                            transform.Translate(new Vector3(0, 0, 0));
                        else if (swipeValue < 0f )
                            transform.Translate(new Vector3(0, 0, 0));
                    }

                    float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
                    if (swipeDistHorizontal > minSwipeDistX)
                    {
                        // Example: with start x 100, end x 260 and a minimum of 50, the distance
                        // 160 passes and the sign is +1, so the object moves +2 units along its
                        // local x axis.
                        float swipeValue = Mathf.Sign(touch.position.x - startPos.x);
                        if (swipeValue > 0f )
                            transform.Translate(new Vector3(2, 0, 0));
                        else if (swipeValue < 0f )
                            transform.Translate(new Vector3(-2, 0, 0));
                    }
                    break;
            }
        }
    }
}
