/// <summary>
/// The ID of the last page (Lapa) and the last candle (Svece) collected.
/// </summary>
public class LapaLoad
{
    public static int Check;
    public static int CheckSveces;
}
