/*
 * Container for nested train data classes. Cabin holds the cabin's scene objects and a speed
 * slider. Engine, Stop and Brake hold float speed limits, speeds and stop values, and Prefs holds
 * int selections. All of these except Cabin are marked Serializable, so Unity can show and save
 * them when they are used as fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class Train
{
    public class Cabin
    {
        public GameObject cabin;

        public GameObject emergencyStop;

        public GameObject beep;

        public GameObject speedArrow;

        public GameObject tahoArrow;

        public GameObject doors;

        public GameObject lampDoor;

        public GameObject lampStop;

        public GameObject lampStation;

        public Slider speedSlider;
    }

    [System.Serializable]
    public class Engine
    {
        public float slowSpeedLimit;

        public float middleSpeedLimit;

        public float highSpeedLimit;

        public float slowSpeed;

        public float middleSpeed;

        public float highSpeed;
    }

    [System.Serializable]
    public class Stop
    {
        public float slowStop;

        public float middleStop;

        public float highStop;
    }

    [System.Serializable]
    public class Brake
    {
        public float emergencyStop;
    }
    [System.Serializable]
    public class Prefs
    {
        public int currentEngine;

        public int currentStop;

        public int currentBrake;
    }
}
