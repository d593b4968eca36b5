/*
 * Holds the connection settings as boolean flags, each with a default: only ShowCiscoMessage
 * starts true, and every other flag starts false.
 */
namespace GarroRix
{
public class ConnectOptions
{
    public bool Advanced { get; set; } = false;
    public bool ShowConfigureButton { get; set; } = false;
    public bool ShowCiscoMessage { get; set; } = true;
    public bool IsForcedUDP { get; set; } = false;
    public bool DisableAdvanced { get; set; } = false;
    public bool CallerUseLocalCulture { get; set; } = false;
    public bool KeepConnectionAlive { get; set; } = false;
    public bool AutoReconnect {get; set; } = false;
}
}
