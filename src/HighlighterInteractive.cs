/// <summary>
/// Base of the highlighter effects that the player sees react: constant, spectrum and toggle.
/// </summary>
public class HighlighterInteractive : HighlighterBase
{
}
