/*
 * Virtual-key codes for Keyboard.SendKey and Keyboard.SendUp; no caller names a key yet.
 */
namespace CE_APP
{
    public enum VK : byte
    {
    }
}
