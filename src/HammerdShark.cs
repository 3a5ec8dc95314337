/// <summary>
/// The hammerhead (tag HammerdShark). It swims, bites and dies as SmallFastShark does, at its own
/// speedBonus.
/// </summary>
public class HammerdShark : SmallFastShark {
}
