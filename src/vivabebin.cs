/*
 * Holds sprite tables for a SpriteLoader, one row per image: eight rects, frames, offsets, sizes
 * and empty refs. It adds four animations whose time rows match them in length. Unlike turntables
 * it also overrides getParams, returning {33}.
 */
using UnityEngine;

class vivabebin : SpriteLoader {
	int[] get_params = new int[] {
		33
	};
	int[][] get_rects = new int[][] {
		new int[]{36,18,150,306},
		new int[]{207,65,136,255},
		new int[]{375,103,144,209},
		new int[]{548,9,205,313},
		new int[]{44,359,125,314},
		new int[]{211,368,156,300},
		new int[]{421,390,103,274},
		new int[]{592,446,158,218}
	};
	/// <summary>
	/// new int[3] is {0,0,0}, so every row i reads {i,0,0}.
	/// </summary>
	int[][] get_frames = new int[][] {
		new int[3],
		new int[]{1,0,0},
		new int[]{2,0,0},
		new int[]{3,0,0},
		new int[]{4,0,0},
		new int[]{5,0,0},
		new int[]{6,0,0},
		new int[]{7,0,0}
	};
	int[][] get_offsets = new int[][] {
		new int[]{-75,-306},
		new int[]{-68,-255},
		new int[]{-65,-216},
		new int[]{-105,-313},
		new int[]{-61,-310},
		new int[]{-80,-301},
		new int[]{-56,-272},
		new int[]{-77,-231}
	};
	/// <summary>
	/// Every row is a zero-length array.
	/// </summary>
	int[][] get_refs = new int[][] {
		new int[0],
		new int[0],
		new int[0],
		new int[0],
		new int[0],
		new int[0],
		new int[0],
		new int[0]
	};
	/// <summary>
	/// Each size equals the width and height of the same get_rects row, e.g. 150 by 306 for row 0,
	/// whose offset is {-75,-306}.
	/// </summary>
	int[][] get_size = new int[][] {
		new int[]{150,306},
		new int[]{136,255},
		new int[]{144,209},
		new int[]{205,313},
		new int[]{125,314},
		new int[]{156,300},
		new int[]{103,274},
		new int[]{158,218}
	};
	int[][] get_animations = new int[][] {
		new int[]{6},
		new int[]{4},
		new int[]{0,5,0,5,0,5},
		new int[]{1,2,7,2,7,2,7,1}
	};
	/// <summary>
	/// new int[1] is {0}, giving the one-entry animations 0 and 1 a single zero value. The other
	/// rows hold 200 for each entry.
	/// </summary>
	int[][] get_times = new int[][] {
		new int[1],
		new int[1],
		new int[]{200,200,200,200,200,200},
		new int[]{200,200,200,200,200,200,200,200}
	};
	
	public override int[] getParams() {
		return this.get_params;
	}

	public override int[][] getRects() {
		return this.get_rects;
	}

	public override int[][] getFrames() {
		return this.get_frames;
	}

	public override int[][] getOffsets() {
		return this.get_offsets;
	}

	public override int[][] getRefs() {
		return this.get_refs;
	}

	public override int[][] getSize() {
		return this.get_size;
	}

	public override int[][] getAnimations() {
		return this.get_animations;
	}

	public override int[][] getTimes() {
		return this.get_times;
	}
}
