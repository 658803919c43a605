public class Train
{
    public Train()
    {
    }

    /// <summary>
    /// References to one cabin's scene objects and speed slider; this class only holds them and
    /// never creates or destroys any.
    /// </summary>
    public class Cabin
    {
        public UnityEngine.GameObject cabin;

        public UnityEngine.GameObject emergencyStop;

        public UnityEngine.GameObject beep;

        public UnityEngine.GameObject speedArrow;

        public UnityEngine.GameObject tahoArrow;

        public UnityEngine.GameObject doors;

        public UnityEngine.GameObject lampDoor;

        public UnityEngine.GameObject lampStop;

        public UnityEngine.GameObject lampStation;

        public UnityEngine.UI.Slider speedSlider;
    }

    /// <summary>
    /// Serializable so Unity can show and save these values wherever a component has a field of
    /// this type.
    /// </summary>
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
    /// <summary>
    /// Serializable like the classes above, so the three indices can be stored and edited in the
    /// Inspector.
    /// </summary>
    [System.Serializable]
    public class Prefs
    {
        public int currentEngine;

        public int currentStop;

        public int currentBrake;
    }
}
