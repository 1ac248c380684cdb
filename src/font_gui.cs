/// <summary>
/// The font of fonts/font_chavo: one glyph per character of the alphabet, in cells of one size laid
/// row by row over the sheet. '#' and '|' are SpriteText's line and colour marks and a space is
/// left out, so they are not glyphs.
/// </summary>
internal class font_gui : SpriteLoader, TextLoader
{
	const string alphabet="ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789"
		+"ÁÉÍÓÚÜÑáéíóúüñÀÂÃÇÊÔÕàâãçêôõ¡!¿?.,:;'-+*/=%$&()<>_@ºª";
	const int columns=16;
	const int cell_w=32;
	const int cell_h=45;

	int[][] get_rects;

	public font_gui()
	{
		get_rects=new int[alphabet.Length][];
		for(int i=0;i<alphabet.Length;i++)
		{
			get_rects[i]=new int[] {(i%columns)*cell_w, (i/columns)*cell_h, cell_w, cell_h, 0};
		}
	}

	public override int[][] getRects()
	{
		return get_rects;
	}

	public int[] getVerticalOffsets()
	{
		return null;
	}

	public int[][] getFontOffset()
	{
		return null;
	}

	public string getAlphabet()
	{
		return alphabet;
	}
}
