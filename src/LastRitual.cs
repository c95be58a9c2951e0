/// <summary>
/// Nonzero once the last ritual has begun; laiks.SpokuSpawns spawns no ghosts meanwhile.
/// </summary>
public class LastRitual
{
    public static int LastRituals;
}
