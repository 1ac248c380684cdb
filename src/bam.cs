/*
 * Supplies one sprite frame for SpriteLoader through overrides returning fixed tables. Its single
 * rect's width and height match the 256x256 size entry.
 */
using UnityEngine;

class bam : SpriteLoader
{
	int[][] get_rects = new int[][] {
		new int[] { 0, 0, 256, 256, 0 }
	};

	int[][] get_frames = new int[][] {
		new int[] { 0, 0, 0 }
	};

	int[][] get_offsets = new int[][]{
		new int[2] { -132, -131 }
	};

	int[][] get_refs = new int[][]
		{
			new int[0] {}
		};
	// each frame size
	int[][] get_size = new int[][]{
				new int[2]{256,256}
	};

	/// <summary>
	/// Zero-row tables, so callers get empty arrays rather than null for animations and timings.
	/// </summary>
	int[][] get_animations = new int[0][]{
	};

	int[][] get_times = new int[0][]{
	};


	public override int[][] getRects()
	{
		return get_rects;
	}

	public override int[][] getFrames()
	{
		return get_frames;
	}

	public override int[][] getOffsets()
	{
		return get_offsets;
	}

	public override int[][] getRefs()
	{
		return get_refs;
	}
	public override int[][] getSize()
	{
		return get_size;
	}

	public override int[][] getAnimations()
	{
		return get_animations;
	}

	public override int[][] getTimes()
	{
		return get_times;
	}
}
