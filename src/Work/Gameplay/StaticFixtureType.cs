// What a fixed spot of the world (a DoorItem) is, for the gamepad's west-button hint and action:
// a door to go through, a bed to sleep in, the auction spot for livestock or the one for items.
public enum StaticFixtureType
{
    Door,
    Bed,
    Livestock,
    Item
}
