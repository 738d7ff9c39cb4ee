/// <summary>
/// Choices of annotation for a plus button; no annotation is the default zero value.
/// </summary>
public enum AN_PlusBtnAnnotation
{
    ANNOTATION_NONE,
    ANNOTATION_BUBBLE,
    ANNOTATION_INLINE
}
