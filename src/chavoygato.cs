/*
 * Supplies fixed sprite-sheet tables to SpriteLoader through its overrides. There are 22 frame
 * entries, with one row each in get_rects, get_frames, get_offsets, get_refs and get_size, and
 * there are 9 animations. Each get_size row repeats the last two numbers of the get_rects row
 * named by the first number of the same get_frames row.
 */
using UnityEngine;

class chavoygato : SpriteLoader{
	int[][] get_rects = new int[][]{new int[]{0,6,166,143},new int[]{178,23,185,123},new int[]{369,21,188,153},new int[]{0,196,167,189},new int[]{183,189,199,176},new int[]{389,186,196,156},new int[]{166,410,206,160},new int[]{385,386,205,194},new int[]{15,592,32,57},new int[]{77,585,35,64},new int[]{141,585,47,63},new int[]{207,584,37,63},new int[]{275,585,39,47},new int[]{336,593,39,56},new int[]{12,659,16,26},new int[]{41,659,22,25},new int[]{70,659,26,26},new int[]{100,659,29,26},new int[]{134,659,24,25},new int[]{167,658,21,26},new int[]{202,659,15,27},new int[]{237,659,9,26}};
	/// <summary>
	/// The first 14 entries point to their own rect rows; the last eight point to rect rows 14 to
	/// 21 in a different order.
	/// </summary>
	int[][] get_frames = new int[][]{new int[]{0,0,0},new int[]{1,0,0},new int[]{2,0,0},new int[]{3,0,0},new int[]{4,0,0},new int[]{5,0,0},new int[]{6,0,0},new int[]{7,0,0},new int[]{8,0,0},new int[]{9,0,0},new int[]{10,0,0},new int[]{11,0,0},new int[]{12,0,0},new int[]{13,0,0},new int[]{17,0,0},new int[]{18,0,0},new int[]{19,0,0},new int[]{20,0,0},new int[]{21,0,0},new int[]{14,0,0},new int[]{15,0,0},new int[]{16,0,0}};
	int[][] get_offsets = new int[][]{new int[]{-112,-83},new int[]{-129,-66},new int[]{-133,-68},new int[]{-112,-85},new int[]{-124,-92},new int[]{-113,-95},new int[]{-118,-63},new int[]{-117,-87},new int[]{-22,-23},new int[]{-24,-30},new int[]{-24,-30},new int[]{-22,-31},new int[]{-18,-30},new int[]{-21,-22},new int[]{-14,-1},new int[]{-12,-1},new int[]{-11,-2},new int[]{-8,-1},new int[]{-5,-1},new int[]{-6,-1},new int[]{-9,-1},new int[]{-12,-1}};
	/// <summary>
	/// Every entry here is empty.
	/// </summary>
	int[][] get_refs = new int[][]{new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{},new int[]{}};
	int[][] get_size = new int[][]{new int[]{166,143},new int[]{185,123},new int[]{188,153},new int[]{167,189},new int[]{199,176},new int[]{196,156},new int[]{206,160},new int[]{205,194},new int[]{32,57},new int[]{35,64},new int[]{47,63},new int[]{37,63},new int[]{39,47},new int[]{39,56},new int[]{29,26},new int[]{24,25},new int[]{21,26},new int[]{15,27},new int[]{9,26},new int[]{16,26},new int[]{22,25},new int[]{26,26}};
	/// <summary>
	/// Each animation lists frame-entry indices, from one to eight per animation.
	/// </summary>
	int[][] get_animations = new int[][]{new int[]{5,4,3,2,1,0},new int[]{7},new int[]{6},new int[]{8,9},new int[]{10},new int[]{11},new int[]{12},new int[]{13},new int[]{14,15,16,17,18,19,20,21}};
	/// <summary>
	/// Row i holds exactly as many values as animation i has frames, so changing one means changing
	/// the other to match.
	/// </summary>
	int[][] get_times = new int[][]{new int[]{200,200,200,200,200,200},new int[]{0},new int[]{0},new int[]{200,200},new int[]{0},new int[]{0},new int[]{0},new int[]{0},new int[]{200,200,200,200,200,200,200,200}};

    /// <summary>
    /// Returns the field itself, not a copy, so a caller that edits it changes this loader's data;
    /// the other getters do the same.
    /// </summary>
    public override int[][] getRects() {
        return get_rects;
    }

    public override int[][] getFrames() {
        return get_frames;
    }

    public override int[][] getOffsets() {
        return get_offsets;
    }

    public override int[][] getRefs() {
        return get_refs;
    }

    public override int[][] getSize() {
        return get_size;
    }

    public override int[][] getAnimations() {
        return get_animations;
    }

    public override int[][] getTimes() {
        return get_times;
    }

}
