/// <summary>
/// Called once per frame by TickManager while registered.
/// </summary>
public interface ITick
{
    void Tick();
}
