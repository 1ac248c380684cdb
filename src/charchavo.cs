//AUTO GENERATED CLASS
using UnityEngine;

internal class charchavo : SpriteLoader {
int[][] get_rects = new int[][]{new int[]{2,2,246,281,0},new int[]{252,2,249,282,0},new int[]{527,0,249,282,0},new int[]{502,284,258,285,0},new int[]{252,286,249,284,0},new int[]{2,285,246,281,0},new int[]{3,569,224,455,0},new int[]{240,576,252,132,0},new int[]{539,575,284,449,0},new int[]{827,543,197,481,0},new int[]{794,1,229,481,0}};
/// <summary>
/// Each row lists triples of rect index, x, y. Frame 5 combines three rects (7, 9 and 4), and the
/// other frames combine two.
/// </summary>
int[][] get_frames = new int[][]{new int[]{10,18,251,2,0,0},new int[]{6,52,244,3,0,0},new int[]{10,17,246,1,0,0},new int[]{8,40,233,5,0,0},new int[]{8,46,230,0,0,0},new int[]{7,0,276,9,188,249,4,128,0}};
int[][] get_offsets = new int[][]{new int[]{-130,-731},new int[]{-189,-698},new int[]{-129,-726},new int[]{-173,-681},new int[]{-179,-678},new int[]{-268,-729}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0],new int[0],new int[0],new int[0]};
/// <summary>
/// Each row is the box enclosing its frame's rects. For example, frame 0 puts rect 10 (229 by 481)
/// at 18,251 and rect 2 (249 by 282) at 0,0, giving a width of 249 and a height of 251 + 481 = 732.
/// </summary>
int[][] get_size = new int[][]{new int[]{249,732},new int[]{276,699},new int[]{249,727},new int[]{324,682},new int[]{330,679},new int[]{385,730}};
int[][] get_animations = new int[][]{
new int[]{2},
new int[]{1},
new int[]{3},
new int[]{0},
new int[]{4},
new int[]{5}};
/// <summary>
/// Every animation is a single frame with time 0, and each frame appears in exactly one animation.
/// </summary>
int[][] get_times = new int[][]{new int[]{0},new int[]{0},new int[]{0},new int[]{0},new int[]{0},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //charchavo
