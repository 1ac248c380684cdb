/*
 * Supplies five single-image frames to SpriteLoader, frame i drawing rect i. Each rect's width and
 * height match its size entry, and each offset pair lies close to minus half that frame's size,
 * e.g. 223x219 gives -111,-109. There are no references, animations or timings.
 */
using UnityEngine;

class explosion : SpriteLoader
{
	int[][] get_rects = new int[][] {
		new int[] { 289, 0, 223, 219, 0 },
		new int[] { 10, 232, 86, 82, 0 },
		new int[] { 98, 232, 86, 82, 0 },
		new int[] { 4, 323, 182, 182, 0 },
		new int[] { 196, 226, 313, 285, 0 }
	};

	int[][] get_frames = new int[][] {
		new int[] { 0, 0, 0 },
		new int[] { 1, 0, 0 },
		new int[] { 2, 0, 0 },
		new int[] { 3, 0, 0 },
		new int[] { 4, 0, 0 }
	};

	int[][] get_offsets = new int[][]{
	new int[2] { -111, -109 },
	new int[2] { -43, -41 },
	new int[2] { -43, -41 },
	new int[2] { -91, -91 },
	new int[2] { -156, -142 }
	};

	int[][] get_refs = new int[][]
	{
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {}
	};
	// each frame size
	int[][] get_size = new int[][]{
				new int[2]{223,219},
				new int[2]{86,82},
				new int[2]{86,82},
				new int[2]{182,182},
				new int[2]{313,285}
	};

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
