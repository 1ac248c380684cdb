/// <summary>
/// An atlas table: the generated sheets (fondines, botones, char*...) override these getters with
/// int arrays. Rects are x, y, width, height (from the sheet's top-left) and an optional flag, 1
/// for a cut-out drawn mirrored; a frame is a list of (rect, x, y) triples placed inside the
/// frame; offsets are the frame's top-left from its pivot; animations list frames and times give
/// one duration in milliseconds per step, 0 holding that step.
/// </summary>
public class SpriteLoader
{
	public virtual int[] getParams()
	{
		return null;
	}

	public virtual int[][] getRects()
	{
		return null;
	}

	public virtual int[][] getFrames()
	{
		return null;
	}

	public virtual int[][] getOffsets()
	{
		return null;
	}

	public virtual int[][] getRefs()
	{
		return null;
	}

	public virtual int[][] getSize()
	{
		return null;
	}

	public virtual int[][] getAnimations()
	{
		return null;
	}

	public virtual int[][] getTimes()
	{
		return null;
	}

	public virtual int[][] getEstados()
	{
		return null;
	}

	public virtual int[][] getProximos()
	{
		return null;
	}
}
