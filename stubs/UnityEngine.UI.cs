// Stand-in for Unity's UI Text (see UnityEngine.cs).
namespace UnityEngine.UI;

public class Text : MonoBehaviour { public string text; }
