/// <summary>
/// Indexes AudioManager.audioArray: the three room tunes, the game-start tune and the UFO catch
/// sound.
/// </summary>
public enum AuiodIndex
{
    gamein1 = 12,
    gamein2 = 13,
    gamein3 = 14,
    gamestart = 15,
    Ufocatchsuccess = 16,
}
