// A plain stand-in for Unity's UI: what src/ calls.
namespace UnityEngine.UI;

public class Button { public bool interactable; }

public class Text { public string text; }
