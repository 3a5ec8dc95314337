/// <summary>
/// The blue shark (tag BlueShark). It swims, bites and dies as SmallFastShark does, at its own
/// speedBonus.
/// </summary>
public class Sharks : SmallFastShark {
}
