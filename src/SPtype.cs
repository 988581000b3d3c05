/// <summary>
/// Five SP kinds valued zero to four, with NO last at value four.
/// </summary>
public enum SPtype
{
    AUTO,ATK,HIT,BULLET,NO
}
