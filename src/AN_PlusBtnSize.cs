/// <summary>
/// Size choices for a plus button; SIZE_SMALL is the default zero value.
/// </summary>
public enum AN_PlusBtnSize
{
    SIZE_SMALL,
    SIZE_MEDIUM,
    SIZE_TALL,
    SIZE_STANDARD
}
