/*
 * Drives the three steering scripts with set input and checks how far the basket moves.
 */
using UnityEngine;
using Xunit;

public class SteeringTests : EngineTest
{
    [Fact]
    public void TouchDragOfTwentyPixelsMovesOneUnit()
    {
        var basket = new GameObject("basket").AddComponent<PPT>();
        // A drag of 20 pixels in one frame moves one unit, compared to four decimal places.
        EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(20, 0) });
        Frames(1);
        Assert.Equal(1f, basket.transform.position.x, 4);
    }

    [Fact]
    public void EachArrowPressMovesOneUnitAndHoldingDoesNotRepeat()
    {
        var basket = new GameObject("basket").AddComponent<CubeRun>();
        EngineHost.SetInput(KeyCode.RightArrow);
        // Holding the key for three frames moves only once, as only the first frame is a key-down.
        Frames(3);
        Assert.Equal(1f, basket.transform.position.x);
        // Each left press follows a frame with no keys, so it counts again: 1, then 0, then -1.
        foreach (var press in new[] { KeyCode.LeftArrow, KeyCode.LeftArrow })
        {
            EngineHost.SetInput();
            Frames(1);
            EngineHost.SetInput(press);
            Frames(2);
        }
        Assert.Equal(-1f, basket.transform.position.x);
    }

    [Theory]
    [InlineData(300f, 2f)]
    [InlineData(120f, 0f)]
    public void HorizontalSwipeLongerThanMinMovesTwoUnitsOnRelease(float endX, float moved)
    {
        var basket = new GameObject("basket").AddComponent<SwapDorecter>();
        basket.minSwipeDistX = 50;
        basket.minSwipeDistY = 50;
        EngineHost.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(100, 0) });
        Frames(1);
        EngineHost.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(endX, 0) });
        Frames(1);
        Assert.Equal(0f, basket.transform.position.x);
        EngineHost.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(endX, 0) });
        Frames(1);
        Assert.Equal(moved, basket.transform.position.x);
    }
}
