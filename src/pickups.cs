/*
 * Supplies twelve single-image frames to SpriteLoader. They sit in two rows of six on the sheet,
 * frame i drawing rect i, with no references, animations or timings.
 */
using UnityEngine;

class pickups : SpriteLoader
{
	/// <summary>
	/// The two rows start at y 2 and y 87. Widths of 84 or 85 match the size table entry by entry.
	/// </summary>
	int[][] get_rects = new int[][] {
		new int[] { 2, 2, 85, 84, 0 },
		new int[] { 87, 2, 84, 84, 0 },
		new int[] { 172, 2, 84, 84, 0 },
		new int[] { 256, 2, 85, 84, 0 },
		new int[] { 341, 2, 84, 84, 0 },
		new int[] { 426, 2, 84, 84, 0 },
		new int[] { 2, 87, 84, 84, 0 },
		new int[] { 87, 87, 84, 84, 0 },
		new int[] { 172, 87, 84, 84, 0 },
		new int[] { 256, 87, 85, 84, 0 },
		new int[] { 341, 87, 84, 84, 0 },
		new int[] { 426, 87, 84, 84, 0 }
	};

	/// <summary>
	/// Each frame row's first value indexes get_rects, so this table's order sets the frame order.
	/// </summary>
	int[][] get_frames = new int[][] {
		new int[] { 0, 0, 0 },
		new int[] { 1, 0, 0 },
		new int[] { 2, 0, 0 },
		new int[] { 3, 0, 0 },
		new int[] { 4, 0, 0 },
		new int[] { 5, 0, 0 },
		new int[] { 6, 0, 0 },
		new int[] { 7, 0, 0 },
		new int[] { 8, 0, 0 },
		new int[] { 9, 0, 0 },
		new int[] { 10, 0, 0 },
		new int[] { 11, 0, 0 }
	};

	/// <summary>
	/// Every frame shares the same offset, close to minus half the common 84-pixel size.
	/// </summary>
	int[][] get_offsets = new int[][]{
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 },
	new int[2] { -42, -42 }
	};

	/// <summary>
	/// One empty row per frame, keeping this table the same length as the frame table.
	/// </summary>
	int[][] get_refs = new int[][]
	{
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {},
	new int[0] {}
	};
	// each frame size
	int[][] get_size = new int[][]{
				new int[2]{85,84},
				new int[2]{84,84},
				new int[2]{84,84},
				new int[2]{85,84},
				new int[2]{84,84},
				new int[2]{84,84},
				new int[2]{84,84},
				new int[2]{84,84},
				new int[2]{84,84},
				new int[2]{85,84},
				new int[2]{84,84},
				new int[2]{84,84}
	};

	/// <summary>
	/// Empty, so no frame sequences or timings are defined for these pickups.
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
