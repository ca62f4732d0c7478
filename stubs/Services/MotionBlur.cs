// Stand-in for the Standard Assets MotionBlur image effect: a camera Behaviour that the game only
// switches on and off, as no frames are rendered here.
namespace UnityStandardAssets.ImageEffects
{
	public class MotionBlur : UnityEngine.Behaviour
	{
	}
}
