/// <summary>
/// Indices of the animal sounds for SoundManager.playAnimalSound, in EnemyHealth's order.
/// </summary>
public static class AnimalSounds
{
	public const int Sheep = 0, Cow = 1, Chicken = 2, Goat = 3, Deer = 4, Eagle = 5, Bear = 6, Hare = 7, Buffallo = 8,
		Pig = 9, Stag = 10;
}
