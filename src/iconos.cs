/// <summary>
/// The options menu's sound icon (sonido_icon in gui/menu_opciones1): frame 59 is sound on and 58
/// sound off, the numbers CGameController.refreshSoundIcon shows. No caller shows the frames
/// before them, so those are empty.
/// </summary>
internal class iconos : SpriteLoader
{
	int[][] get_rects=new int[][] {
		new int[] {0,0,64,64,0},
		new int[] {64,0,64,64,0}
	};
	int[][] get_frames=new int[60][];

	public iconos()
	{
		get_frames[58]=new int[] {0,0,0};
		get_frames[59]=new int[] {1,0,0};
	}

	public override int[][] getRects()
	{
		return get_rects;
	}

	public override int[][] getFrames()
	{
		return get_frames;
	}
}
