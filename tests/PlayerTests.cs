/*
 * Runs the example scene through Player and checks the cube map and the camera's pinch zoom. The
 * tests share Player's static scene, Input.touches and Camera.main. PlayScene rebuilds the scene,
 * but the touches persist from earlier frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests
{
    private static LocationCube[] PlayScene()
    {
        Player.LoadScene();
        Player.Frame();
        Player.Frame();
        return GameObject.scene.Select(o => o.GetComponent<LocationCube>()).Where(c => c).ToArray();
    }

    private static float Pinch(TouchPhase phase, float distance)
    {
        // The first finger stays at the origin, so the gap between the fingers equals distance.
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved }, new Touch { phase = phase, position = new Vector2(distance, 0) } };
        Player.Frame();
        return Camera.main.fieldOfView;
    }

    [Fact]
    public void MapGrowsFreeColourOneCubesOverTheirNeighbours()
    {
        LocationCube[] cubes = PlayScene();
        LocationCube[] grown = cubes.Where(c => c.transform.localScale != Vector3.One).ToArray();

        Assert.NotEmpty(grown);
        foreach (LocationCube cube in grown)
        {
            Assert.Equal(1, cube._colourId);
            Assert.Equal(new Vector3(2, 2, 1), cube.transform.localScale);
            // The cube itself lies within 1.5, so Single means no other cube touches it, diagonals
            // included.
            Assert.Single(cubes, c => Vector3.Distance(c.transform.position, cube.transform.position) < 1.5f);
        }
        Assert.DoesNotContain(cubes, c => c._colourId == 1 && c.transform.position.X < 11 && c.transform.position.Y < 10 &&
                !grown.Any(g => Vector3.Distance(g.transform.position, c.transform.position + new Vector3(0.5f, 0.5f, 0)) < 2));

        Assert.Equal(0.285f, cubes.First(c => c._colourId == 0).GetComponent<Renderer>().material.color.g, 0.001f);
    }

    [Fact]
    public void PinchZoomsTheMainCamera()
    {
        PlayScene();

        // The expected values trace as follows. Widening the gap from 100 to 200 lowers 60 by 10.
        // The one-finger frame keeps the last gap, so narrowing from 200 to 150 raises 50 by 5.
        Assert.Equal(60, Pinch(TouchPhase.Began, 100));
        Assert.Equal(50, Pinch(TouchPhase.Moved, 200));
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
        Player.Frame();
        Assert.Equal(50, Camera.main.fieldOfView);
        Assert.Equal(55, Pinch(TouchPhase.Moved, 150));
    }
}
