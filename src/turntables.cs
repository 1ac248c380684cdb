/*
 * Supplies a SpriteLoader with fixed sprite tables through overrides that each return one field
 * array. The tables run in parallel: get_frames, get_offsets, get_refs and get_size each hold 71
 * rows, so row i of each belongs together. get_rects holds 62 rows, and get_animations and
 * get_times hold five rows that match entry for entry.
 */
using UnityEngine;

class turntables : SpriteLoader {
	/// <summary>
	/// Each row has five values, and the last is 0 in most rows and 1 in rows 52, 53, 57, 58 and
	/// 61. Row 61 repeats the first four values of row 26, {917,0,58,59}, with only the last value
	/// changed from 0 to 1.
	/// </summary>
	int[][] get_rects = new int[][] {
		new int[]{0,1,149,313,0},new int[]{152,3,132,311,0},new int[]{287,3,101,311,0},new int[]{390,3,132,311,0},new int[]{523,3,146,311,0},new int[]{388,751,38,47,0},
		new int[]{428,751,45,48,0},new int[]{479,753,47,45,0},new int[]{531,753,45,43,0},new int[]{585,751,41,38,0},new int[]{674,0,131,305,0},new int[]{807,0,110,305,0},
		new int[]{0,314,66,305,0},new int[]{68,314,111,305,0},new int[]{181,314,139,305,0},new int[]{843,594,52,59,0},new int[]{897,594,53,59,0},new int[]{952,594,51,59,0},
		new int[]{843,658,56,65,0},new int[]{901,658,54,65,0},new int[]{741,766,80,258,0},new int[]{666,766,73,258,0},new int[]{823,766,53,258,0},new int[]{878,766,71,258,0},
		new int[]{952,766,72,258,0},new int[]{917,59,59,59,0},new int[]{917,0,58,59,0},new int[]{975,0,49,59,0},new int[]{918,120,49,58,0},new int[]{921,179,58,60,0},
		new int[]{174,798,179,226,0},new int[]{0,798,172,226,0},new int[]{352,317,126,226,0},new int[]{355,798,135,226,0},new int[]{492,798,169,226,0},new int[]{482,593,87,89,0},
		new int[]{386,593,93,89,0},new int[]{572,593,85,89,0},new int[]{660,593,87,89,0},new int[]{750,593,90,89,0},new int[]{490,314,93,279,0},new int[]{585,317,118,276,0},
		new int[]{705,316,88,277,0},new int[]{796,306,105,287,0},new int[]{903,316,119,277,0},new int[]{763,682,59,73,0},new int[]{704,682,56,73,0},new int[]{961,681,58,74,0},
		new int[]{329,545,58,73,0},new int[]{920,241,63,74,0},new int[]{150,619,71,177,0},new int[]{226,619,74,177,0},new int[]{83,619,62,177,1},new int[]{5,619,73,177,1},
		new int[]{305,619,77,177,0},new int[]{516,683,55,67,0},new int[]{576,683,64,67,0},new int[]{449,683,62,67,1},new int[]{387,683,57,67,1},new int[]{645,683,54,69,0},
		new int[]{390,543,92,50,0},new int[]{917,0,58,59,1}
	};
	/// <summary>
	/// Rows hold either three or six values. Most of rows 0–60 start with their own index, but some
	/// do not: row 13 is {18,24,0,13,0,50} and carries its own index in the fourth place. The ten
	/// rows from 61 onward reuse earlier leading values, e.g. row 61 {0,0,30,6,50,0} starts like
	/// row 0 {0,0,28,5,56,0}. No first or fourth value exceeds 61, the last index of get_rects.
	/// </summary>
	int[][] get_frames = new int[][] {
		new int[]{0,0,28,5,56,0 },new int[]{1,0,30,6,39,0 },new int[]{2,0,28,7,21,0 },new int[]{3,0,26,8,38,0 },new int[]{4,0,30,9,53,0 },new int[]{5,0,0 },
		new int[]{6,0,0 },new int[]{7,0,0 },new int[]{8,0,0 },new int[]{9,0,0 },new int[]{10,0,46,15,39,0 },new int[]{11,0,42,16,29,0 },
		new int[]{12,2,43,17,0,0 },new int[]{18,24,0,13,0,50 },new int[]{19,42,0,14,0,44 },new int[]{15,0,0 },new int[]{16,0,0 },new int[]{17,0,0 },
		new int[]{18,0,0 },new int[]{19,0,0 },new int[]{20,0,51,25,10,0 },new int[]{21,0,49,26,14,0 },new int[]{22,2,45,27,0,0 },new int[]{23,0,49,28,11,0 },
		new int[]{29,5,0,24,0,49 },new int[]{25,0,0 },new int[]{26,0,0 },new int[]{27,0,0 },new int[]{28,0,0 },new int[]{29,0,0 },
		new int[]{30,0,53,35,45,0 },new int[]{31,0,53,36,35,0 },new int[]{37,22,0,32,0,57 },new int[]{38,23,0,33,0,61 },new int[]{39,37,0,34,0,50 },new int[]{35,0,0 },
		new int[]{36,0,0 },new int[]{37,0,0 },new int[]{38,0,0 },new int[]{39,0,0 },new int[]{40,1,41,46,0,0 },new int[]{41,0,52,45,24,0 },
		new int[]{42,0,48,47,34,0 },new int[]{48,37,0,43,0,49 },new int[]{49,24,0,44,0,57 },new int[]{45,0,0 },new int[]{46,0,0 },new int[]{47,0,0 },
		new int[]{48,0,0 },new int[]{49,0,0 },new int[]{50,0,51,55,6,0 },new int[]{51,0,50,56,11,0 },new int[]{52,0,47,57,26,0 },new int[]{58,16,0,53,0,48 },
		new int[]{59,9,0,54,0,57 },new int[]{55,0,0 },new int[]{56,0,0 },new int[]{57,0,0 },new int[]{58,0,0 },new int[]{59,0,0 },new int[]{60,0,0 },
		
		new int[]{0,0,30,6,50,0 },new int[]{0,0,28,7,54,0 },new int[]{31,0,47,35,41,0 },
		new int[]{40,5,41,45,0,0 },new int[]{20,0,47,61,9,0 },new int[]{20,0,47,26,13,0 },new int[]{20,0,48,25,10,0 },new int[]{51,0,50,56,11,0 },
		new int[]{51,0,49,57,15,0 },new int[]{51,0,53,55,10,0 }
		
	};
	/// <summary>
	/// Holds one x,y pair per row, and every value is negative. E.g. row 0 is {-75,-324}, beside a
	/// row-0 size of {149,341}.
	/// </summary>
	int[][] get_offsets = new int[][] {
		new int[]{-75,-324 },new int[]{-60,-324 },new int[]{-39,-322 },new int[]{-51,-320 },new int[]{-73,-324 },new int[]{-19,-47 },
		new int[]{-22,-48 },new int[]{-23,-45 },new int[]{-22,-43 },new int[]{-20,-38 },new int[]{-65,-340 },new int[]{-53,-336 },
		new int[]{-27,-337 },new int[]{-51,-344 },new int[]{-69,-338 },new int[]{-26,-59 },new int[]{-26,-59 },new int[]{-25,-59 },
		new int[]{-28,-65 },new int[]{-27,-65 },new int[]{-40,-295 },new int[]{-33,-293 },new int[]{-25,-289 },new int[]{-34,-293 },
		new int[]{-36,-293 },new int[]{-29,-59 },new int[]{-29,-59 },new int[]{-24,-59 },new int[]{-24,-58 },new int[]{-29,-60 },
		new int[]{-93,-269 },new int[]{-80,-269 },new int[]{-55,-273 },new int[]{-62,-275 },new int[]{-87,-266 },new int[]{-43,-89 },
		new int[]{-46,-89 },new int[]{-42,-89 },new int[]{-43,-89 },new int[]{-45,-89 },new int[]{-47,-311 },new int[]{-51,-319 },
		new int[]{-29,-316 },new int[]{-34,-327 },new int[]{-60,-325 },new int[]{-30,-58 },new int[]{-27,-58 },new int[]{-31,-59 },
		new int[]{-28,-58 },new int[]{-30,-59 },new int[]{-35,-222 },new int[]{-35,-221 },new int[]{-29,-218 },new int[]{-33,-219 },
		new int[]{-40,-228 },new int[]{-27,-67 },new int[]{-32,-67 },new int[]{-31,-67 },new int[]{-28,-67 },new int[]{-27,-69 },
		
		new int[]{-47,-25 },new int[]{-75,-326 },new int[]{-75,-324 },new int[]{-80,-263 },new int[]{-50,-311 },
		new int[]{-40,-291 },new int[]{-40,-291 },new int[]{-40,-292 },new int[]{-35,-221 },new int[]{-35,-220 },new int[]{-35,-224 }
	};
	/// <summary>
	/// Each row has four values with the first two always 0. Rows 60 and 61 are zero-length arrays,
	/// so a row's length cannot be assumed when reading this table.
	/// </summary>
	int[][] get_refs = new int[][] {
		new int[]{0,0,96,47 },new int[]{0,0,86,50 },new int[]{0,0,92,51 },new int[]{0,0,82,43 },new int[]{0,0,92,43 },new int[]{0,0,18,37 },
		new int[]{0,0,20,37 },new int[]{0,0,20,35 },new int[]{0,0,19,35 },new int[]{0,0,20,37 },new int[]{0,0,113,60 },new int[]{0,0,112,56 },
		new int[]{0,0,92,57 },new int[]{0,0,104,59 },new int[]{0,0,100,62 },new int[]{0,0,26,55 },new int[]{0,0,28,55 },new int[]{0,0,27,55 },
		new int[]{0,0,30,60 },new int[]{0,0,27,60 },new int[]{0,0,93,56 },new int[]{0,0,111,60 },new int[]{0,0,92,59 },new int[]{0,0,93,61 },
		new int[]{0,0,94,60 },new int[]{0,0,29,51 },new int[]{0,0,28,50 },new int[]{0,0,28,50 },new int[]{0,0,28,50 },new int[]{0,0,28,52 },
		new int[]{0,0,101,63 },new int[]{0,0,113,51 },new int[]{0,0,108,50 },new int[]{0,0,105,50 },new int[]{0,0,106,50 },new int[]{0,0,46,66 },
		new int[]{0,0,44,66 },new int[]{0,0,34,66 },new int[]{0,0,36,66 },new int[]{0,0,47,66 },new int[]{0,0,93,52 },new int[]{0,0,100,51 },
		new int[]{0,0,109,50 },new int[]{0,0,98,50 },new int[]{0,0,89,52 },new int[]{0,0,30,58 },new int[]{0,0,27,58 },new int[]{0,0,31,59 },
		new int[]{0,0,28,58 },new int[]{0,0,30,59 },new int[]{0,0,75,51 },new int[]{0,0,74,51 },new int[]{0,0,90,51 },new int[]{0,0,85,50 },
		new int[]{0,0,81,51 },new int[]{0,0,27,56 },new int[]{0,0,30,56 },new int[]{0,0,28,56 },new int[]{0,0,23,56 },new int[]{0,0,27,56 },
		new int[0],new int[0],new int[]{0,0,99,47 },new int[]{0,0,113,51 },new int[]{0,0,93,52 },new int[]{0,0,93,56 },new int[]{0,0,93,56 },
		new int[]{0,0,93,56 },new int[]{0,0,74,51 },new int[]{0,0,74,51 },new int[]{0,0,74,51 }
	};
	/// <summary>
	/// Holds a width and height per row. In rows 0–4 the widths equal the get_rects widths of the
	/// same rows (149, 132, 101, 132, 146), while the heights are larger, e.g. 341 against 313 for
	/// row 0.
	/// </summary>
	int[][] get_size = new int[][] {
		new int[]{149,341 },new int[]{132,341 },new int[]{101,339 },new int[]{132,337 },new int[]{146,341 },new int[]{38,47 },
		new int[]{45,48 },new int[]{47,45 },new int[]{45,43 },new int[]{41,38 },new int[]{131,351 },new int[]{110,347 },
		new int[]{68,348 },new int[]{111,355 },new int[]{139,349 },new int[]{52,59 },new int[]{53,59 },new int[]{51,59 },
		new int[]{56,65 },new int[]{54,65 },new int[]{80,309 },new int[]{73,307 },new int[]{55,303 },new int[]{71,307 },
		new int[]{72,307 },new int[]{59,59 },new int[]{58,59 },new int[]{49,59 },new int[]{49,58 },new int[]{58,60 },
		new int[]{179,279 },new int[]{172,279 },new int[]{126,283 },new int[]{135,287 },new int[]{169,276 },new int[]{87,89 },
		new int[]{93,89 },new int[]{85,89 },new int[]{87,89 },new int[]{90,89 },new int[]{94,320 },new int[]{118,328 },
		new int[]{92,325 },new int[]{105,336 },new int[]{119,334 },new int[]{59,73 },new int[]{56,73 },new int[]{58,74 },
		new int[]{58,73 },new int[]{63,74 },new int[]{71,228 },new int[]{75,227 },new int[]{88,224 },new int[]{73,225 },
		new int[]{77,234 },new int[]{55,67 },new int[]{64,67 },new int[]{62,67 },new int[]{57,67 },new int[]{54,69 },
		new int[]{92,50 },new int[]{149,343 },new int[]{149,341 },new int[]{172,273 },new int[]{98,320 },
		new int[]{80,305 },new int[]{80,305 },new int[]{80,306 },new int[]{75,227 },new int[]{77,226 },new int[]{74,230 }
	};
	/// <summary>
	/// Values stay within 0–70, the index range of the 71-row tables, and may repeat inside a row,
	/// as 61 does in row 0 {0,61,62,61}.
	/// </summary>
	int[][] get_animations = new int[][] {
		new int[]{0,61,62,61 },new int[]{31,63 },new int[]{40,64 },new int[]{66,67,65,67 },new int[]{68,69,68,70 }
	};
	/// <summary>
	/// Row i has as many values as row i of get_animations (4, 2, 2, 4, 4), pairing them by
	/// position. E.g. row 1 pairs 31 with 20000 and 63 with 5000.
	/// </summary>
	int[][] get_times = new int[][] {
		new int[]{10000,200,200,200 },new int[]{20000,5000 },new int[]{25000,3000 },new int[]{1000,1000,2000,200 },new int[]{30000,2000,20000,2000 }
	};

	/// <summary>
	/// Each getter returns its field itself rather than a copy, so a caller that changes a row
	/// changes it for every later call.
	/// </summary>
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
