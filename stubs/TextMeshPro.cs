// Stand-in for Unity's TextMeshPro, which no registry here serves: only what RTLTextMeshPro uses of it,
// with no renderer. The host (Unity, here the example or a test) creates the component, calls OnEnable,
// sets its text, and sets havePropertiesChanged when a property of the component changes.
namespace TMPro;

/// <summary>
/// How a text is aligned in its box; RTLTextMeshPro keeps one and names no value.
/// </summary>
public enum TextAlignmentOptions
{
}

/// <summary>
/// A UI component that shows a text.
/// </summary>
public class TextMeshProUGUI
{
    /// <summary>
    /// The text that is shown.
    /// </summary>
    protected string m_text;

    /// <summary>
    /// Set by the host when a property of the component has changed.
    /// </summary>
    public bool havePropertiesChanged;

    public virtual string text
    {
        get
        {
            return m_text;
        }
        set
        {
            m_text = value;
        }
    }

    /// <summary>
    /// Called by the host when the component is enabled.
    /// </summary>
    public virtual void OnEnable()
    {
    }
}
