// Stand-in for Unity's UI: the two controls the scripts read and write.
namespace UnityEngine.UI
{
	public class Slider : Component { public float value; }

	public class Text : Component { public string text; }
}
