// Stand-ins for the third-party character controller, camera controller and minimap that the
// scripts drive: plain holders of the settings the scripts read and write. Moving the character,
// the camera and drawing the map are not rebuilt; the host sets grounded and climbing.
using System;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    [Serializable]
    public class Running
    {
        public float runSpeedMultiple = 1;
        public bool useRunningButton;
    }

    [Serializable]
    public class First_Person
    {
        public bool alwaysUseFirstPerson;
    }

    [Serializable]
    public class Movement
    {
        public float forwardSpeed, sideSpeed, backSpeed, rotationSpeed;
        public Running running = new Running();
        public First_Person firstPerson = new First_Person();
        public bool Flying_Up, Flying_Down;
    }

    [Serializable]
    public class Jumping
    {
        public float maxFallingSpeed;
    }

    [Serializable]
    public class Grounded
    {
        public bool currentlyGrounded;
    }

    public Movement movement = new Movement();
    public Jumping jumping = new Jumping();
    public Grounded grounded = new Grounded();
    public bool currentlyClimbingWall;
}

public class CameraController : MonoBehaviour
{
    [Serializable]
    public class Mouse_Orbit
    {
        public float xSpeed, ySpeed, cameraHeight;
        public bool alwaysMouseOrbit;
    }

    [Serializable]
    public class First_Person
    {
        public bool alwaysUseFirstPerson;
    }

    public Mouse_Orbit mouseOrbit = new Mouse_Orbit();
    public First_Person firstPerson = new First_Person();
    public float cameraDistance;
}

public class MiniMapComponent : MonoBehaviour { }
