// Stand-in for the Invector AI character controller: only the health that the scripts set.
namespace Invector
{
    public class v_AIMotor : UnityEngine.MonoBehaviour
    {
        public float currentHealth = 100f;
    }
}
