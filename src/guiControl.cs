/// <summary>
/// Divisors for textures drawn for a reference screen: Screen.width/ydashval and
/// Screen.width/zval give the texture the same share of the screen's width, keeping its aspect.
/// </summary>
public class guiControl
{
	public static float ydashval,zval;
	
	public static void buttoncalculations(float width,float height,float refWidth,float refHeight)
	{
		ydashval=refWidth/width;
		zval=refWidth/height;
	}
}
