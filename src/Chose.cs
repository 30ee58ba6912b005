/*
 * Lists the connection kinds to choose from: none, USB or Wi-Fi.
 */
namespace Torvanix.App
{
    public enum Chose
    {
        NONE, USB, WIFI
    }
}
