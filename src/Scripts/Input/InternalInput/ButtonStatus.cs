// A button's state on this frame: pressed this frame (Down), held (Press), released this frame (Up), or nothing.
public enum ButtonStatus
{
    None,
    Down,
    Press,
    Up,
}
