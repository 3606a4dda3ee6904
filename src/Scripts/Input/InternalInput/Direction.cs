// A direction read from the d-pad or a stick (None when it rests in the middle).
public enum Direction
{
    None,
    Left,
    Right,
    Up,
    Down,
}
