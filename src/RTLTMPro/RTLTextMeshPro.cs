namespace RTLTMPro;

public class RTLTextMeshPro : TMPro.TextMeshProUGUI
{
    public bool preserveNumbers;
    public bool farsi;
    public string originalText;
    public bool fixTags;
    public bool forceFix;
    public FastStringBuilder finalText;
    public TMPro.TextAlignmentOptions originalAlignment;
    
    public override string text
    {
        get
        {
            // Returns the fixed text being shown; OriginalText gives what was set.
            return m_text;
        }
        set
        {
            // Setting the same raw text again does nothing, even after a field changed; Update or
            // UpdateText fixes it again then.
            if (originalText != value)
            {
                // Backup original unprocessed text
                originalText = value;
            
                UpdateText();
            }
        }
    }
    
    /// <summary>
    /// Returns the user's original text.
    /// </summary>
    public string OriginalText
    {
        get
        {
            return originalText;
        }
    }
    
    /// <summary>
    /// Preserve numbers as LTR.
    /// </summary>
    public bool PreserveNumbers
    {
        get
        {
            return preserveNumbers;
        }
    }
    
    /// <summary>
    /// Defines how to present Farsi letters at their end forms.
    /// </summary>
    public bool Farsi
    {
        get
        {
            return farsi;
        }
    }
    
    /// <summary>
    /// Targeted text tags.
    /// </summary>
    public bool FixTags
    {
        get
        {
            return fixTags;
        }
    }
    
    /// <summary>
    /// Force hebrew / arabic fixing regardless of the betweens letters.
    /// </summary>
    public bool ForceFix
    {
        get
        {
            return forceFix;
        }
    }
    
    public void Update()
    {
        // Fixes again only while havePropertiesChanged is set.
        if (havePropertiesChanged)
            UpdateText();
    }
    
    public override void OnEnable()
    {
        base.OnEnable();
        
        // Fixes the held raw text with the fields as now set; with none yet, it shows an empty
        // string.
        UpdateText();
    }
    
    // Regenerates the fixed text from originalText using the current settings and shows it.
    public void UpdateText()
    {
        base.text = GetFixedText(originalText);
    }
    
    /// <summary>
    /// Transform the original string.
    /// </summary>
    /// <param name="input">The string that will be transformed.</param>
    public string GetFixedText(string input)
    {
        // Static and read by RTLFixer, so it is set from this component right before each fix.
        FastStringBuilder.preserveNumbers = preserveNumbers;
        
        if (forceFix)
            finalText = RTLSupport.RTLFixer.Fix(input, farsi, fixTags);
        else
            finalText = RTLSupport.RTLFixer.HebrewFix(input, fixTags);
        
        // finalText holds the latest fix, even one asked for here directly, which then differs
        // from the shown text.
        return finalText.ToString();
    }
}
