// Stand-in for the CnControls asset: its on-screen sticks and buttons feed the engine's named axes
// and buttons, so this hands on to Input.
namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName) => UnityEngine.Input.GetAxis(axisName);
        public static bool GetButton(string buttonName) => UnityEngine.Input.GetButton(buttonName);
    }
}
