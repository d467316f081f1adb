// Stands in for TextMesh Pro.
using UnityEngine;

namespace TMPro;

public class TMP_Text : MonoBehaviour
{
    public string text;
}

public class TextMeshPro : TMP_Text
{
    public bool richText = true;
    public void SetText(string sourceText, bool syncTextInputBox) => text = sourceText;

    /// <summary>
    /// ForceMeshUpdate does nothing here; TextMesh Pro rebuilds the text mesh.
    /// </summary>
    public void ForceMeshUpdate(bool ignoreActiveState, bool forceTextReparsing)
    {
    }
}

public class TextMeshProUGUI : TMP_Text
{
}

public class TMP_InputField : MonoBehaviour
{
    public string text;
    public bool isFocused;
}
