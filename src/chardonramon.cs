//AUTO GENERATED CLASS
using UnityEngine;

internal class chardonramon : SpriteLoader {
/// <summary>
/// Rect 0 is the 474 by 1009 figure, and rects 1 and 2 share a size of 119 by 118.
/// </summary>
int[][] get_rects = new int[][]{new int[]{13,14,474,1009,0},new int[]{503,764,119,118,0},new int[]{503,895,119,118,0}};
/// <summary>
/// Frames 1 and 2 add rect 1 or rect 2 at 261,97 beside rect 0 at 0,0, and that rect ends at
/// 380,215, inside the 474 by 1009 size.
/// </summary>
int[][] get_frames = new int[][]{new int[3],new int[]{0,0,0, 1,261,97},new int[]{0,0,0, 2,261,97}};
/// <summary>
/// Each offset is minus half the width and minus the height: 474 / 2 = 237 and 1009.
/// </summary>
int[][] get_offsets = new int[][]{new int[]{-237,-1009},new int[]{-237,-1009},new int[]{-237,-1009}};
int[][] get_refs = new int[][]{new int[0],new int[0],new int[0]};
int[][] get_size = new int[][]{new int[]{474,1009},new int[]{474,1009},new int[]{474,1009}};
int[][] get_animations = new int[][]{
new int[]{0},
new int[]{1,2,1},
new int[]{1}};
/// <summary>
/// Animation 1 plays frames 1, 2, 1 at 200 each, and single-frame rows use 0.
/// </summary>
int[][] get_times = new int[][]{new int[]{0},new int[]{200,200,200},new int[]{0}};
public override int[][] getRects(){return get_rects;}
public override int[][] getFrames(){return get_frames;}
public override int[][] getOffsets(){return get_offsets;}
public override int[][] getRefs(){return get_refs;}
public override int[][] getSize(){return get_size;}
public override int[][] getAnimations(){return get_animations;}
public override int[][] getTimes(){return get_times;}
} //chardonramon
