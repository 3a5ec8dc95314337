/// <summary>
/// The big slow shark (tag BigSlowShark). It swims, bites and dies as SmallFastShark does, with a
/// speedBonus below the others.
/// </summary>
public class BigSlowShark : SmallFastShark {
}
