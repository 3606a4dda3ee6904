// What an interactable piece of furniture (interiorItems) is: machines that turn an item into another
// (coffee maker, water machine, ice cube maker, rice cooker), things switched on and off (light, sink, candle),
// or one that just plays a sound.
public enum InteriorItemType
{
    CoffeeMaker,
    WaterMachine,
    Light,
    Sink,
    Candle,
    PlaySound,
    IceCudeMaker,
    RiceCooker
}
