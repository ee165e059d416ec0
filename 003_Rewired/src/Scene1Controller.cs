/*
 * Extends SceneController with public, Unity-serialized references to player animators, consoles,
 * 2D waypoints and a backup camera.
 */
using UnityEngine;

public class Scene1Controller : SceneController
{
    public PlayerAnimator[] players;

    public DummyConsole[] Consoles;

    public Vector2[] WayPoints;

    public Camera backupCam;
}
